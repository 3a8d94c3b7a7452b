/*
 * Builds weapon fire patterns from the game database. CreateBehaviour picks a subclass by the
 * pattern's type, and the base constructor keeps the non-null projectile IDs. Callers Start a
 * behaviour with its owning Player and then call SolveFire, which throttles by elapsed seconds
 * and, when a shot is due, returns the subclass's projectiles with spawn offsets and rotations
 * relative to the shooter. Stop clears the owner and marks the behaviour inactive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Engine;
using Game;

namespace TORBELIX.sim
{
    public abstract class FirePatternBehaviour
    {
        /// <summary>
        /// One projectile to spawn, with its offset and rotation relative to the firing point.
        /// </summary>
        public struct FireDetails
        {
            public DBGame.Projectile.ID Projectile;
            public Vector3 SpawnPositionOffset;
            public Quaternion SpawnRelativeRotation;
        }

        public static FirePatternBehaviour CreateBehaviour(DBGame.Database db, DBGame.FirePattern.ID id)
        {
            var pattern = db.Get(id);

            switch (pattern.m_patternType)
            {
                case DBGame.FirePatternTypes.Single:
                    return new SingleShotFirePattern(pattern.m_duration, id, db);
                case DBGame.FirePatternTypes.Continuous:
                    return new ContinuousFirePattern(pattern.m_duration, id, db);
                case DBGame.FirePatternTypes.Shotgun:
                    return new ShotgunFirePatternBehaviour(pattern.m_duration, id, db);
                case DBGame.FirePatternTypes.Spiral:
                    return new SpiralFirePattern(pattern.m_duration, id, db);
                case DBGame.FirePatternTypes.Vertical:
                    return new VerticalFirePattern(pattern.m_duration, id, db);
                default:
                    throw new ArgumentOutOfRangeException(nameof(pattern.m_patternType), pattern.m_patternType, null);
            }
        }

        private float lastFireTime;

        public Player Owner { get; private set; }
        public DBGame.FirePattern FirePattern { get; private set; }
        public float Duration { get; private set; }
        public float StartTime { get; private set; }
        /// <summary>
        /// StartTime defaults to zero and Stop sets it to -1, so only a Start made at a positive
        /// world time reports the behaviour as active.
        /// </summary>
        public bool IsActive => StartTime > 0.0f;

        protected DBGame.Projectile.ID[] Projectiles { get; private set; }

        protected FirePatternBehaviour(float duration, DBGame.FirePattern.ID patternDetailsID, DBGame.Database db)
        {
            Duration = duration;
            FirePattern = db.Get(patternDetailsID);
            var nullID = db.m_globalNullEntries.m_projectileNull;
            // The five slots are read in order and any slot holding the database's null projectile
            // is removed, so Projectiles keeps slot order and may be empty.
            Projectiles = new List<DBGame.Projectile.ID>()
                {
                    FirePattern.m_projectile1, FirePattern.m_projectile2, FirePattern.m_projectile3,
                    FirePattern.m_projectile4, FirePattern.m_projectile5
                }
                .Where(id => id != nullID).ToArray();
        }

        public void Start(Player owner)
        {
            Owner = owner;

            StartTime = Owner.World.TotalTime.Seconds;
            // float.MinValue makes the elapsed time huge, so the first SolveFire after Start
            // always fires.
            lastFireTime = float.MinValue;
        }

        public void Stop()
        {
            Owner = null;
            StartTime = -1.0f;
        }

        public void Reset(Player owner)
        {
            Stop();
            Start(owner);
        }

        protected abstract IEnumerable<FireDetails> solveFire();

        public IEnumerable<FireDetails> SolveFire(float fireRate)
        {
            float currentTime = Owner.World.TotalTime.Seconds;
            // fireRate acts as a minimum interval in seconds and must be strictly exceeded: with
            // 0.5 and a last shot at 10.0, a call at 10.4 returns nothing and a call at 10.6
            // fires.
            if (currentTime - lastFireTime > fireRate)
            {
                // The shot time is recorded when solveFire is called, but the subclass iterators
                // run only when the returned sequence is enumerated.
                lastFireTime = currentTime;
                return solveFire();
            }

            return Enumerable.Empty<FireDetails>();
        }
    }

    public class ShotgunFirePatternBehaviour : FirePatternBehaviour
    {
        public ShotgunFirePatternBehaviour(float duration, DBGame.FirePattern.ID patternDetailsID, DBGame.Database db)
            : base(duration, patternDetailsID, db)
        {
        }

        protected override IEnumerable<FireDetails> solveFire()
        {
            // Projectiles fan out evenly across m_angleX degrees around Vector3.Up, centred on
            // straight ahead: three projectiles with a value of 30 give angles of -15, 0 and 15,
            // and a single projectile fires at 0.
            float angle = 0.0f;
            float increment = 0.0f;
            if (Projectiles.Length > 1)
            {
                angle = -0.5f * FirePattern.m_angleX;
                increment = FirePattern.m_angleX / (Projectiles.Length - 1);
            }

            var db = Owner.World.GetDatabaseGame();
            foreach (var projectile in Projectiles)
            {
                if (projectile != db.m_globalNullEntries.m_projectileNull)
                {
                    yield return new FireDetails()
                    {
                        Projectile = projectile,
                        SpawnPositionOffset = Vector3.Zero,
                        SpawnRelativeRotation = Quaternion.FromAngleAxis(Angle.FromDegrees(angle), Vector3.Up),
                    };
                }

                angle += increment;
            }
        }
    }

    public class SingleShotFirePattern : FirePatternBehaviour
    {
        public SingleShotFirePattern(float duration, DBGame.FirePattern.ID patternDetailsID, DBGame.Database db)
            : base(duration, patternDetailsID, db)
        {
        }

        protected override IEnumerable<FireDetails> solveFire()
        {
            // Fires the first listed projectile straight ahead; an empty list makes this throw
            // when the sequence is enumerated.
            yield return new FireDetails()
            {
                Projectile = Projectiles[0],
                SpawnPositionOffset = Vector3.Zero,
                SpawnRelativeRotation = Quaternion.Identity,
            };
        }
    }

    public class SpiralFirePattern : FirePatternBehaviour
    {
        private FastRandom random;
        private int projectileIndex;
        private Vector3 lastFirePosition;

        public SpiralFirePattern(float duration, DBGame.FirePattern.ID patternDetailsID, DBGame.Database db)
            : base(duration, patternDetailsID, db)
        {
            random = new FastRandom();
            projectileIndex = 0;
            // The starting offset points straight up from the firing point and is scaled by
            // m_angleX.
            lastFirePosition = Vector3.Up * FirePattern.m_angleX;
        }

        protected override IEnumerable<FireDetails> solveFire()
        {
            // Each shot rotates the previous offset by m_angleY degrees about Vector3.Front, so
            // successive shots trace a circle; at 90 degrees the offset returns to its start every
            // fourth shot.
            var firePosition = Quaternion.FromAngleAxis(Angle.FromDegrees(FirePattern.m_angleY), Vector3.Front) * lastFirePosition;

            var result = new FireDetails()
            {
                Projectile = Projectiles[projectileIndex % Projectiles.Length],
                SpawnPositionOffset = firePosition,
                SpawnRelativeRotation = Quaternion.Identity,
            };

            // This state advances only when the sequence is enumerated, once for each enumeration.
            projectileIndex++;
            lastFirePosition = firePosition;

            yield return result;
        }
    }
}
