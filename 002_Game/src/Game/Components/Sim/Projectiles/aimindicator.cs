/*
 * Aim indicator components that show where an ability will be aimed. The abstract base has empty
 * aim setters and shows or hides its game object. The point indicator places and sizes an
 * area-of-effect marker from the ability's first projectile. The arc indicator also fits a Bezier
 * curve to the predicted ballistic path. The direction indicator only positions, rotates and
 * optionally scales its object. The point and arc indicators read the game database stored in db
 * by OnStart or TestAimIndicator, so one of those must run before SetAimPoint.
 */
using System.Linq;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using SharedComponents.Component;
using Vector3 = Ixtarex.Engine.Vector3;

namespace Game.Components.Sim.Projectiles
{
    public abstract class AimIndicator : Component
    {
        /// <summary>
        /// The base aim setters do nothing, so each subclass reacts only to the aim style it
        /// overrides.
        /// </summary>
        public virtual void SetAimDirection(Vector3 aimPos, Quaternion aimDirection, DBGame.Ability ability)
        {
        }

        public virtual void SetAimPoint(Vector3 aimPos, Vector3 aimTarget, DBGame.Ability ability, bool isOnGround)
        {
        }

        /// <summary>
        /// SetActive and SetHidden toggle only the owning object; the AoE marker's visibility is
        /// set separately from isOnGround in SetAimPoint.
        /// </summary>
        public virtual void SetActive()
        {
            GameObject.Enabled = true;
        }

        public virtual void SetHidden()
        {
            GameObject.Enabled = false;
        }
    }
    
    public class PointAimIndicator : AimIndicator
    {
        public DBGame.Database db;

        public GameObject AoeEffectObject { get; set; }
        /// <summary>
        /// Multiplies the AoE radius to get a uniform marker scale, e.g. radius 3 with offset 2
        /// gives scale 6 on every axis.
        /// </summary>
        public float AoeScaleOffset { get; set; }

        public override void OnStart()
        {
            db = World.GetDatabaseGame();
        }

        /// <summary>
        /// Debug verb that picks a random point-aimed ability and a target around the origin within
        /// the ability's range per axis, then aims as if on ground.
        /// </summary>
        [Ixtarex.Util.Verb]
        public void TestAimIndicator()
        {
            db = World.GetDatabaseGame();
            FastRandom random = new FastRandom();
            var ability = db.m_abilities.Where(x => x.m_aimType == DBGame.AbilityAimType.AbilityAimPoint).RandomElement();
            // Each axis maps a random value r through (r - 0.5) * 2, so r = 0.75 gives 0.5, then
            // scales by the ability range.
            var pos = new Vector3((random.NextFloat() - 0.5f) * 2.0f, (random.NextFloat() - 0.5f) * 2.0f, (random.NextFloat() - 0.5f) * 2.0f) * ability.m_range;
            SetAimPoint(Vector3.Zero, pos, ability, true);
        }

        public override void SetAimPoint(Vector3 aimPos, Vector3 aimTarget, DBGame.Ability ability, bool isOnGround)
        {
            //set for aoe indicator only
            if (ability == null)
                return;

            // Returning early leaves the AoE marker at its previous position, scale and
            // visibility.
            if (ability.m_firePattern == db.m_globalNullEntries.m_firePatternNull)
                return;

            var firePattern = db.Get(ability.m_firePattern);
            if (firePattern.m_projectile1 == db.m_globalNullEntries.m_projectileNull)
                return;

            var projectile = db.Get(firePattern.m_projectile1);

            // The radius starts at 0.5 and is replaced by the primary AoE radius, then raised to
            // the secondary if larger, e.g. primary 2 and secondary 3.5 give 3.5.
            float rad = 0.5f;

            if (projectile.m_primaryAoe != db.m_globalNullEntries.m_aoeNull)
            {
                var aoe = db.Get(projectile.m_primaryAoe);
                if (aoe != null)
                {
                    rad = aoe.m_radius;
                }
            }

            if (projectile.m_secondaryAoe != db.m_globalNullEntries.m_aoeNull)
            {
                var aoe = db.Get(projectile.m_secondaryAoe);
                if (aoe != null)
                {
                    rad = GameMath.Max(rad, aoe.m_radius);
                }
            }

            if (AoeEffectObject != null)
            {
                AoeEffectObject.WorldPosition = aimTarget;
                AoeEffectObject.LocalScale = Vector3.One * (rad * AoeScaleOffset);
                AoeEffectObject.Enabled = isOnGround;
            }
        }
    }

    public class ArcAimIndicator : PointAimIndicator
    {
        public BezierCurve ProjectileCurve { get; set; }
        public BezierCurveRender ProjectilePath { get; set; }

        public override void SetAimPoint(Vector3 aimPos, Vector3 aimTarget, DBGame.Ability ability, bool isOnGround)
        {
            // The base call runs first, so the AoE marker updates even when the projectile has no
            // arc trajectory.
            base.SetAimPoint(aimPos, aimTarget, ability, isOnGround);

            if (ability == null)
                return;

            if (ability.m_firePattern == db.m_globalNullEntries.m_firePatternNull)
                return;

            var firePattern = db.Get(ability.m_firePattern);
            if (firePattern.m_projectile1 == db.m_globalNullEntries.m_projectileNull)
                return;

            var projectile = db.Get(firePattern.m_projectile1);

            float speed = projectile.m_moveSpeed;
            var arcTrajectory = db.Get(projectile.m_arcTrajectory);

            if(projectile.m_arcTrajectory == db.m_globalNullEntries.m_arcNull)
                return;
            float launchDelay;
            // Solves the launch velocity and delay for the projectile speed from aimPos to
            // aimTarget under the arc's gravity, then rebuilds the shared ProjectileCurve from
            // them for the path renderer.
            var vel = TORBELIX.sim.PredictorBalisticUniversal.CalculateStartVelocityForLinearSpeedAdjusted(speed, aimPos, aimTarget, arcTrajectory.m_gravity, out launchDelay);
            BallisticToBezierCurve.CreatCurveFromTrajectory(aimPos, vel, arcTrajectory.m_gravity, launchDelay, ProjectileCurve);
            ProjectilePath.BezierCurve = ProjectileCurve;
        }
    }

    public class DirectionAimIndicator : AimIndicator
    {
        public bool ScaleToAbilityRange { get; set; }

        public override void SetAimDirection(Vector3 aimPos, Quaternion aimDirection, DBGame.Ability ability)
        {
            GameObject.WorldPosition = aimPos;            
            if (ScaleToAbilityRange)
            {
                // The indicator is scaled uniformly by the ability range, e.g. range 10 gives
                // scale 10 on each axis.
                GameObject.LocalScale = Vector3.One * ability.m_range;
            }
            GameObject.WorldRotation = aimDirection;
        }
    }
}
