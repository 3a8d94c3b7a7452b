/*
 * Time-driven moment configuration for a catch against a wall, not kept in headless mode. On entry
 * it traces for a barricade and places the catch point a set offset back from the barricade's far
 * surface. If the bat cannot cover the distance to that point in time, it moves the start time to
 * the duration value.
 */
using Ixtarex.Engine;
using Ixtarex.Aspects;

namespace Game
{
    [KeepInHeadlessMode(false)]
    public class WallCatchMomentConfig : MomentConfigTimeDriven
    {
        float m_distanceToBarricade;
        float m_offsetFromWall;
        float m_facingRotation;

        public float DistanceToBarricade { set { m_distanceToBarricade = value; } }
        public float OffsetFromWall { set { m_offsetFromWall = value; } }
        public float FacingRotation { set { m_facingRotation = value; } }

        private void OnEnter()
        {
            SimCapsuleCollider userTagoutDetectionCollider = (World.SimCollisionController.Client as ClientCollisionController).GetStaticObjectCollider("Umpire_Tagout") as SimCapsuleCollider;
            // The trace keeps only colliders whose GameplayIdentifier property is "Barricade".
            var hitResult = World.SimCollisionController.SimCollDetSystem.TraceQuad(userTagoutDetectionCollider, null, (collider) => 
            {
                return collider.GenericProperties["GameplayIdentifier"] as string == "Barricade";
            });

            var hitEntity = World.SimCollisionController.GetEntityFromCollider(hitResult.hitCollider);
            var barricadeCollider = hitResult.hitCollider;

            SimWorldTransform wallWorldTransform = new SimWorldTransform(hitResult.hitPosition, Angle.Zero, Vector3.One);
            var closestAction = hitEntity.GetComponent<BarricadeComponent>().GetClosestBarricadeAction(ref barricadeCollider);
            wallWorldTransform.Orientation = overlayLocalTransform.Orientation * closestAction.CollRelativeTransform.Orientation;

            SimQuadCollider quadCollider = barricadeCollider.GetQuadCollider(wallWorldTransform);

            SimBoundingBoxUtils.FindPointAtSurface(ref quadCollider, out Vector3 farSurfacePoint, out Vector3 closeSurfacePoint);
            Vector3 dirTowardsStrikeZone = farSurfacePoint - barricadeCollider.GetWorldTransform(wallWorldTransform).Position;
            // The direction from the collider's position to the far surface point is turned about
            // the vertical axis by the negated facing rotation, converted from degrees to radians.
            dirTowardsStrikeZone = dirTowardsStrikeZone.ApplyRotation(Quaternion.FromYawPitchRoll(-m_facingRotation.ToRadians(), 0, 0));

            // Dividing by the length makes the direction a unit vector. With an offset of 1.5 and
            // a direction of length 4, the point moves back 1.5 units, not 6.
            position = farSurfacePoint - (dirTowardsStrikeZone / dirTowardsStrikeZone.Length * m_offsetFromWall);

            SimWorldTransform fieldActorWorldTransform = World.MatchController.BallController.WorldTransform;
            fieldActorWorldTransform.Position.y = m_offsetFromWall;

            Vector3 worldDirToTarget = position - fieldActorWorldTransform.TransformPoint(wallWorldTransform.Position);

            var baseMatchController = GetComponent<BaseMatchController>();
            if (!ActionEventUtilities.EvaluateTriggerCanDistanceBeCoveredBeforeTiming(this, baseMatchController.Bat, worldDirToTarget.XZ(), baseMatchController))
            {
                // When the distance cannot be covered in time, the tweened position is set
                // straight to the computed catch point.
                StartTime = Duration;
                tweenedPosition = position;
            }
        }
    }
}
