/*
 * Collectable orb that sits in the spatial structure. It is set up either from register data as a
 * static orb or from network spawn data as a dynamic one. Its position is snapped by the gear
 * placement manager on the world's executing thread. SetVisibility spawns or frees pooled visuals
 * based on collection state. StartCollection makes it chase a target, and OnConstantUpdate ends
 * the chase once the target is within one unit, which swaps the orb visual for a pickup effect.
 */
using Game;

namespace TORBELIX.sim
{
    using Ixtarex.Engine;

    public sealed class Orb : Spatial.SpatialObjectController, ISettableVisiblity
    {
        /// <summary>
        /// Snapped spawn position, kept while WorldPosition moves during a chase; the residue and
        /// FocalPoint use it.
        /// </summary>
        private Vector3 originalWorldPosition;
        /// <summary>
        /// True only for network-spawned orbs; a collected dynamic orb leaves no residue visual.
        /// </summary>
        private bool isDynamic;

        private GameObject visualsRoot;
        private GameObject orbGameObject;
        private GameObject residueGameObject;

        public DBGame.Orb DBOrb { get; private set; }
        public int Index { get; set; }
        public bool Collected { get; private set; }

        /// <summary>
        /// Either visual counts, so SpawnVisual does nothing while the orb or its residue is
        /// already shown.
        /// </summary>
        public bool IsVisible => orbGameObject != null || residueGameObject != null;
        /// <summary>
        /// Static, so one setting applies to every orb.
        /// </summary>
        public static bool CanBeOccludedByTerrainDBConfig = false;
        public bool CanBeOccludedByTerrain => CanBeOccludedByTerrainDBConfig;

        public Vector3 FocalPoint => originalWorldPosition;

        /// <summary>
        /// Chasing is judged only by the type of the current position predictor.
        /// </summary>
        private bool IsChasing => this.positionPredictor is PredictorFollowTarget;


        /// <summary>
        /// Register path: the orb is static, so after collection it can show a residue.
        /// </summary>
        public void Init(ICollisionHandler collisionProvider, SpatialPartitionBaseComponent spatialStructure, int instanceID, GameObject visualsRoot, OrbRegisterData data)
        {
            Init(collisionProvider, spatialStructure, instanceID, visualsRoot, data.Orb, data.WorldPosition, false);
        }

        /// <summary>
        /// Network path: the orb definition is looked up in the database, placed at SpawnLocation
        /// and marked dynamic.
        /// </summary>
        public void Init(ICollisionHandler collisionProvider, SpatialPartitionBaseComponent spatialStructure, int instanceID, GameObject visualsRoot, OrbSpawnNetworkData data, DBGame.Database db)
        {
            Init(collisionProvider, spatialStructure, instanceID, visualsRoot, data.GetOrb(db), data.SpawnLocation, true);
        }

        public override void Destroy()
        {
            base.Destroy();

            DespawnVisual();
        }

        /// <summary>
        /// A second call returns early, so an orb already collected is never given a new target.
        /// </summary>
        public void StartCollection(ITarget target, float directionChangeFactor, float speed)
        {
            if (Collected)
            {
                return;
            }

            Collected = true;

            base.MoveToTarget(target, Vector3.Up, directionChangeFactor, speed);
        }

        public void SetVisibility(bool visible)
        {
            if (visible)
            {
                SpawnVisual();
            }
            else
            {
                DespawnVisual();
            }
        }

        public override void OnConstantUpdate(Time delta)
        {
            base.OnConstantUpdate(delta);

            if (IsChasing)
            {
                var followTargetPredictor = (this.positionPredictor as PredictorFollowTarget);
                float threshold = 1f;

                // Compares squared length to skip a square root; a direction of (0.6, 0, 0.6)
                // gives 0.72, below 1, so collection ends.
                if (followTargetPredictor.GetDirection().LengthSq < threshold * threshold)
                {
                    EndCollection();
                }
            }
        }

        protected override void OnPositionUpdated(Vector3 newPos)
        {
            base.OnPositionUpdated(newPos);

            // Only a live orb visual follows the position; the residue stays at
            // originalWorldPosition.
            if (orbGameObject != null)
            {
                orbGameObject.WorldPosition = GearPlacementManagerComponent.ValidateGearPosition(newPos);
            }
        }

        /// <summary>
        /// The orb visual goes first, then the pickup effect spawns at the current WorldPosition,
        /// then movement stops.
        /// </summary>
        private void EndCollection()
        {
            DespawnVisual();
            StartCollectFX();
            base.ClearMovementPredictors();
        }

        private void Init(ICollisionHandler collisionProvider, SpatialPartitionBaseComponent spatialStructure, int instanceID, GameObject visualsRoot, DBGame.Orb DBOrb, Vector3 WorldPosition, bool IsDynamic)
        {
            base.Init(collisionProvider, spatialStructure, instanceID);

            this.Index = this.Index;
            this.visualsRoot = visualsRoot;

            this.DBOrb = DBOrb;

            // Snapping writes WorldPosition, so it runs on the world's thread; otherwise it is
            // posted, and both positions keep old values until that callback runs.
            if (visualsRoot.World.Context.IsOnExecutingThread)
            {
                ValidatePosition(WorldPosition);
            }
            else
            {
                visualsRoot.World.Context.Post(x => ValidatePosition(WorldPosition), null);
            }

            this.isDynamic = IsDynamic;
        }

        private void ValidatePosition(Vector3 position)
        {
            // Both fields get the same snapped value, so FocalPoint starts equal to WorldPosition.
            this.originalWorldPosition = WorldPosition = GearPlacementManagerComponent.ValidateGearPosition(position);
        }



        private void SpawnVisual()
        {
            if (IsVisible)
            {
                return;
            }

            // A collected static orb leaves a residue at its original spot.
            if (Collected && !isDynamic)
            {
                residueGameObject = visualsRoot.World.SpawnPooled(visualsRoot, this.DBOrb.m_residueTemplate, worldPointGlobal: originalWorldPosition);
                GearPlacementManagerComponent.OnSpawn(residueGameObject);
            }

            // Can run after the residue block: a static orb still chasing shows both visuals.
            if (!Collected || IsChasing)
            {
                orbGameObject = visualsRoot.World.SpawnPooled(visualsRoot, this.DBOrb.m_collectableTemplate, worldPointGlobal: WorldPosition);
                GearPlacementManagerComponent.OnSpawn(orbGameObject);
            }
        }

        private void DespawnVisual()
        {
            // Each visual is destroyed and nulled on its own, so IsVisible is false afterwards.
            if (orbGameObject != null)
            {
                orbGameObject.Destroy();
                orbGameObject = null;
            }

            if (residueGameObject != null)
            {
                residueGameObject.Destroy();
                residueGameObject = null;
            }
        }

        private void StartCollectFX()
        {
            visualsRoot.World.SpawnVFXAsync(visualsRoot, this.DBOrb.m_pickupFXTemplate, worldPointGlobal: WorldPosition);
        }
    }
}
