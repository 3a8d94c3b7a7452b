/*
 * Describes the starting play area. Its bounds come from two optional box colliders, and it picks
 * random spawn points in a disc over the All bounds. It also tracks FTUE completion. StartFtue
 * reports the start, and a completion is reported when the CompleteFtueCollider trigger is entered
 * or the CenterRing cinematic stops. OnStart creates the random generator and finds the Map child,
 * so GetRandomSpawnPoint and StartChoosingSpawn need it to have run first.
 */
using Ixtarex.Casper;
using Ixtarex.Engine;
using Ixtarex.Engine.PhysX;
using Game;

namespace TORBELIX.sim
{
    public class StartArea : Component
    {
        public int RingShrinkTime { get; set; } = 20;
        public Vector3 StartOffset { get; set; }

        FastRandom random;
        GameObject map;
        CinematicComponent m_cinematic;

        public bool FtueCompleted { get; private set; }
        public ColliderComponent CompleteFtueCollider { get; set; }

        public BoxColliderComponent All { get; set; }

        public BoxColliderComponent Map { get; set; }

        /// <summary>
        /// With no All collider the bounds collapse to this object's position. Extent is then zero,
        /// and every spawn point equals that position's XZ.
        /// </summary>
        public AxisBox3 AllBounds
        {
            get 
            {
                var bounds = AxisBox3.Empty;
                if (All != null)
                {
                    bounds = All.GetWorldBounds();
                }
                else
                {
                    bounds = AxisBox3.FromPoint(this.GameObject.WorldPosition);
                }

                return bounds;
            }
        }

        /// <summary>
        /// Same fallback as AllBounds, but based on the Map collider.
        /// </summary>
        public AxisBox3 MapBounds
        {
            get
            {
                var bounds = AxisBox3.Empty;
                if (Map != null)
                {
                    bounds = Map.GetWorldBounds();
                }
                else
                {
                    bounds = AxisBox3.FromPoint(this.GameObject.WorldPosition);
                }

                return bounds;
            }
        }

        public Vector2 GetRandomSpawnPoint()
        {
            var playArea = AllBounds;
            var allDim = playArea.Extent;
            // Takes the larger horizontal extent, with 0 as a floor.
            var maxDim = GameMath.Max(0, allDim.X, allDim.Z);
            // Example: extent 100 by 60 gives a radius in [0, 50). The radius is uniform rather
            // than area-weighted, so points gather toward the centre.
            var radius = 0.5f * maxDim * random.NextFloat();
            Angle angle = Angle.FromRadians(2f * (float)System.Math.PI * random.NextFloat());
            Vector2 point = Vector2.Zero;

            var center = playArea.Center;
            point.X = center.X + radius * GameMath.Cos(angle);
            // The returned vector's Y holds world Z.
            point.Y = center.Z + radius * GameMath.Sin(angle);

            return point;
        }

        public override void OnStart()
        {
            base.OnStart();

            map = this.GameObject.GetChildByName("Map", false);
            // If Barrier, CenterRing or the cinematic component is missing, the chain yields null
            // and no cinematic handler is attached.
            m_cinematic = this.GameObject.GetChildByName("Barrier")?.GetChildByName("CenterRing")?.GetComponent<CinematicComponent>();
            if (m_cinematic != null)
            {
                m_cinematic.CinematicStop += OnCinematicStopped;
            }

            if (CompleteFtueCollider != null)
            {
                CompleteFtueCollider.OnTriggerEnter += CompleteFtueCollider_OnTriggerEnter;
            }

            random = new FastRandom();
        }

        public override void OnStop()
        {
            base.OnStop();

            if (m_cinematic != null)
            {
                m_cinematic.CinematicStop -= OnCinematicStopped;
            }

            if (CompleteFtueCollider != null)
            {
                // Mirrors the subscriptions in OnStart. Because the collider property can be
                // reassigned in between, only the handler on the current collider is removed.
                CompleteFtueCollider.OnTriggerEnter -= CompleteFtueCollider_OnTriggerEnter;
            }
        }

        public void StartFtue()
        {
            // Clears the flag so a later trigger or cinematic stop reports completion again.
            FtueCompleted = false;
            GameTrackingComponent gameTracking = World.GetGlobalComponent<GameTrackingComponent>();
            gameTracking.TrackAggregateTutorialStarted();
        }

        public void StartJoining()
        {

        }

        public void StartChoosingSpawn()
        {
            map.Enabled = true;
        }

        public void StartGame()
        {

        }

        private void CompleteFtueCollider_OnTriggerEnter(object sender, PhysicsTouchEventArgs e)
        {
            CompleteFtue();
        }

        private void OnCinematicStopped(object sender, System.EventArgs e)
        {
            CompleteFtue();
        }

        /// <summary>
        /// Both triggers lead here and neither checks the flag, so each one that fires reports
        /// completion once more.
        /// </summary>
        private void CompleteFtue()
        {
            FtueCompleted = true;
            GameTrackingComponent gameTracking = World.GetGlobalComponent<GameTrackingComponent>();
            gameTracking.TrackAggregateTutorialCompleted();
        }
    }
}
