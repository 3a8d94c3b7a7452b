/*
 * Decides each frame which visibility-settable objects the local viewer can see and switches their
 * visibility. OnStart hides all of them. OnUpdate then builds a sorted list for the frame, using
 * radius, hidden-range, camera and terrain tests for a Player viewer and radius alone for a
 * GhostComponent viewer. It compares that list with last frame's list to show or hide objects,
 * then swaps the two lists instead of reallocating. OnLineOfSight reports each tested sight line
 * and whether it was blocked, and the same tests serve FindValidTargetsOrderedByDistance for
 * targeting.
 */
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Engine;
using Game;
using Game.Components.Sim;
using Game.Utils;

namespace TORBELIX.sim
{
    public class LineOfSightManagerComponent : Component
    {
        /// <summary>
        /// Double buffer of sorted visible lists; lastVisible holds the previous frame's result.
        /// </summary>
        private List<ISettableVisiblity> lastVisible = new List<ISettableVisiblity>(64);
        private List<ISettableVisiblity> newVisible = new List<ISettableVisiblity>(64);

        public delegate void LineOfSightAttempt(Vector3 start, Vector3 end, bool wasBlocked);

        public event LineOfSightAttempt OnLineOfSight;

        public enum CameraOcclusionOptions
        {
            Frustum,
            Cone,
            None,
        }

        /// <summary>
        /// Selects the camera test that filters objects; None skips that test.
        /// </summary>
        public CameraOcclusionOptions CameraOcclusionMode { get; set; } = CameraOcclusionOptions.None;

        private SpatialPartitionBaseComponent spatialStructure;
        private GameplaySessionComponent gameplay;
        private ICollisionHandler physics;

        /// <summary>
        /// Players use their own VisionRange, and any other viewer falls back to the global maximum
        /// from the database.
        /// </summary>
        public static float CalculateVisionRange(GameCameraComponent.ICameraFocus viewer, DBGame.Database db)
        {
            if (viewer is Player player)
            {
                return player.VisionRange;
            }

            return db.m_globalLineOfSightSettings.m_maxDistance;
        }

        public override void OnStart()
        {
            base.OnStart();

            gameplay = GameObject.GetComponent<GameplaySessionComponent>();
            physics = World.GetPhysics();
            spatialStructure = World.FindSpatialPartitioner();

            // Everything starts hidden, so only objects found by later updates are shown.
            foreach (var component in World.Root.AllComponents)
            {
                if (component is ISettableVisiblity viewable)
                {
                    viewable.SetVisibility(false);
                }
            }
        }

        public override void OnUpdate()
        {
            base.OnUpdate();

            // Visibility is left unchanged until a started session has a local player and a player
            // record.
            if (!gameplay.Started || gameplay.LocalPlayer == null || gameplay.LocalPlayerRecord == null)
            {
                return;
            }

            newVisible.Clear();

            GameCameraComponent.ICameraFocus viewer = gameplay.LocalPlayer;
            // A viewer that is neither a Player nor a GhostComponent leaves the list empty, so
            // everything seen last frame gets hidden.
            if (viewer is Player)
            {
                //Raycast through the occlusion frustum.
                foreach (var viewable in FindAllInLineOfSight(viewer, World.MainCamera))
                {
                    newVisible.Add(viewable);
                }
            }
            else if (viewer is GhostComponent)
            {
                foreach (var viewable in FindAllInRadius<ISettableVisiblity>(viewer,
                    CalculateVisionRange(viewer, World.GetDatabaseGame())))
                {
                    newVisible.Add(viewable);
                }
            }

            // Sorted by instance ID, the same order lastVisible was built in and the same key
            // passed to SetAsymmetricDifference.
            newVisible.Sort((x, y) => x.GetInstanceID() - y.GetInstanceID());

            if (viewer != null)
            {
                System.Func<ISettableVisiblity, int> getInstanceID = x => x.GetInstanceID();
                // Compares the last and new lists by instance ID; one callback hides objects, and
                // the other two show them and fire OnLineOfSight as unblocked.
                SetAsymmetricDifference.Do(
                    lastVisible,
                    newVisible,
                    getInstanceID,
                    x =>
                    {
                        OnLineOfSight?.Invoke(viewer.FocalPoint, x.FocalPoint, false);
                        x.SetVisibility(true);
                    },
                    x => { x.SetVisibility(false); },
                    x =>
                    {
                        // just having gone into frustum
                        x.SetVisibility(true);
                        OnLineOfSight?.Invoke(viewer.FocalPoint, x.FocalPoint, false);
                    }
                );
            }

            // Swapping avoids allocation, and the cleared list is refilled next frame.
            var temp = lastVisible;
            lastVisible = newVisible;
            newVisible = temp;
            newVisible.Clear();
        }

        public IEnumerable<ISettableVisiblity> FindAllInLineOfSight(GameCameraComponent.ICameraFocus viewer,
            CameraComponent camera)
        {
            // This runs lazily, so the tests and their blocked events happen only while the caller
            // enumerates.
            var nearbyObjects =
                FindAllInRadius<ISettableVisiblity>(viewer, CalculateVisionRange(viewer, World.GetDatabaseGame()));
            foreach (var viewable in nearbyObjects)
            {
                // The tests run cheapest first, with the terrain raycast only for objects that
                // pass the other two, so a blocked event names the first test that failed.
                if (IsUnhidden(viewer, viewable) &&
                    IsInCameraFrustum(viewer, viewable, World.MainCamera) &&
                    IsUnoccluded(viewer, viewable))
                {
                    yield return viewable;
                }
            }
        }

        public IEnumerable<ITarget> FindValidTargetsOrderedByDistance(IControllable viewer, float radius)
        {
            var nearbyObjectsByDistance = FindAllInRadius<ITarget>(viewer, radius);
            // Squared distance gives the same order as distance without a square root. The foreach
            // casts each ITarget to ISettableVisiblity, so a target that lacks that interface
            // throws, and the camera test is skipped here.
            foreach (ISettableVisiblity viewable in nearbyObjectsByDistance.OrderBy(x =>
                Vector3.DistanceSq(viewer.WorldPosition, x.WorldPosition)))
            {
                if (IsUnhidden(viewer, viewable) &&
                    IsUnoccluded(viewer, viewable))
                {
                    yield return viewable as ITarget;
                }
            }
        }

        private bool IsInCameraFrustum(GameCameraComponent.ICameraFocus viewer, ISettableVisiblity viewable, CameraComponent camera)
        {
            bool inCamera = false;
            switch (CameraOcclusionMode)
            {
                case CameraOcclusionOptions.Frustum:
                    inCamera = camera.IsInFrustum(viewable.WorldPosition);
                    break;
                case CameraOcclusionOptions.Cone:
                    inCamera = camera.IsInFrustumCone(viewable.WorldPosition);
                    break;
                case CameraOcclusionOptions.None:
                    inCamera = true;
                    break;
            }

            if (!inCamera)
            {
                // Unlike the other blocked reports, this one runs from the object toward the
                // viewer.
                OnLineOfSight?.Invoke(viewable.WorldPosition, viewer.FocalPoint, true);
                return false;
            }
            else
            {
                return true;
            }
        }

        private bool IsUnhidden(GameCameraComponent.ICameraFocus viewer, ISettableVisiblity viewable)
        {
            // Only Players can hide, and everything else passes. Squared distances are compared:
            // with HiddenRange 10 and a gap of 12, 144 is greater than 100, so the player stays
            // hidden.
            if (viewable is Player viewablePlayer)
            {
                if (viewer.FocalPoint.DistanceSq(viewablePlayer.FocalPoint) >
                    viewablePlayer.HiddenRange * viewablePlayer.HiddenRange)
                {
                    OnLineOfSight?.Invoke(viewer.FocalPoint, viewablePlayer.FocalPoint, true);
                    return false;
                }
            }

            return true;
        }

        private bool IsUnoccluded(GameCameraComponent.ICameraFocus viewer, ISettableVisiblity viewable)
        {
            if (viewable.CanBeOccludedByTerrain)
            {
                // Raycast to the player ignoring all non-terrain
                var lineToPlayer = new Line3(viewer.FocalPoint, viewable.FocalPoint);
                // A viewer and object at the same point give a zero-length line, which skips the
                // raycast and counts as visible.
                if (lineToPlayer.Direction.LengthSq > 0)
                {
                    // Only terrain collision blocks sight, and the event reports the hit point
                    // rather than the object.
                    var result = physics.CollideClosestWithLine(lineToPlayer, CollisionMask.TERRAIN);
                    if (result.Collided)
                    {
                        OnLineOfSight?.Invoke(viewer.FocalPoint, result.CollisionPoint, true);
                        return false;
                    }
                }
            }

            return true;
        }

        private IEnumerable<T> FindAllInRadius<T>(GameCameraComponent.ICameraFocus viewer, float radius) where T : ISpatial
        {
            // The query is a cylinder around the viewer's focal point, and the viewer itself is
            // excluded through Equals.
            foreach (var entry in SpatialPartitionExtensions.FindWithinCylinder<T>(spatialStructure,
                viewer.FocalPoint, radius))
            {
                if (!entry.Equals(viewer))
                {
                    yield return entry;
                }
            }
        }
    }
}
