/*
 * Defines a fire pattern that fires once per solve: it yields the first configured projectile,
 * spawned one unit straight above the origin with no relative rotation. It requires at least one
 * projectile in Projectiles.
 */
using System.Collections.Generic;
using Ixtarex.Engine;
using Game.Components;
using Ixtarex.Util;

namespace TORBELIX.sim
{
    public class VerticalFirePattern : FirePatternBehaviour
    {
        public VerticalFirePattern(float duration, DBGame.FirePattern.ID patternDetailsID, DBGame.Database db) : base(duration, patternDetailsID, db)
        {
        }

        protected override IEnumerable<FirePatternBehaviour.FireDetails> solveFire()
        {
            yield return new FirePatternBehaviour.FireDetails
            {
                Projectile = Projectiles[0],
                SpawnPositionOffset = Vector3.Up,
                SpawnRelativeRotation = Quaternion.Identity
            };
        }
    }
}
