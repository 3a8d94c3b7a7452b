/*
 * A placed building piece fades in over its build time, then locks with its normal material. It
 * has synchronized health and can be used as a target. Setup waits for the first OnUpdate and then
 * runs in this order: find the level's building manager, the child collider and the child
 * material; add a tall box collider below the piece; and read hit points and build time from the
 * database entry named by Type. When damage brings health to zero, it sweeps a box upward and
 * instantly kills the pieces it hits, then asks the manager to destroy this piece. Deactivation
 * clears health and the init flag, so the next update runs setup again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex;
using Ixtarex.Engine;
using Ixtarex.Aspects;
using Ixtarex.Templates;
using Ixtarex.VSSFramework.Attributes;
using Game.Utils;
using Game;
using Ixtarex.Engine.PhysX;
using System.ComponentModel;
using Component = Ixtarex.Engine.Component;
using Ixtarex.VSSFramework.Editing;
using Ixtarex.Engine.DebugTools;

namespace TORBELIX.sim
{
    [Ixtarex.Engine.ComponentAttribute("BuildingMode/BuildingPiece", false)]
    [InjectComponent(AspectLink = -1)]
    public class BuildingPieceComponent : Component, ITarget
    {
        #region --- Private ---

        /// <summary>
        /// Technique names: the fading one is used while the piece builds, and the original one is
        /// restored once it locks.
        /// </summary>
        private const string FADINGMATERIAL = "vertexColorUnlitAlpha";
        private const string ORIGINALMATERIAL = "diffuseTexture";

        private ColliderComponent collider = null;
        private BoxColliderComponent fillerCollider = null;
        private MaterialComponent material = null;
        private Vector3 extends;
        private bool init = false;
        private Vector3 targetPosition;
        private ICollisionHandler collisionProvider;
        private Vector3 shiftCenter;
        private DBGame.BuildingPiece pieceDesc;
        private BuildingManagerComponent manager = null;
        private float timeToBuild;
        private float lockCountDown;
        private Vector2[] coords = new Vector2[9];
        private bool locked = false;
        private int instanceID;
        private float health;
        #endregion --- Private ---

        /// <summary>
        /// Editor choice list for Type, mapping each piece name to itself. Duplicate names in the
        /// database would make ToDictionary throw.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [TemplateIgnore]
        public Dictionary<string, string> PieceTypes
        {
            get
            {
                DBGame.Database db = World.GetDatabaseGame();
                return db.m_buildingPieces.Select(x => x.m_name).ToDictionary(x => x, x => x);
            }
        }
        [Ixtarex.Util.Choice("PieceTypes")]
        public String Type { get; set; }

        [Ixtarex.Engine.SyncReliable(false, -1, SyncAttribute.DirtyAttributeMode.OnChanged)]
        public float Health
        {
            get => health;
            // OnDamaged fires only when NotifySet reports a real change. It receives the old and
            // new values, for example 100 and 70.
            private set
            {
                float previousHealth = health;
                if (NotifySet(ref health, value, "Health"))
                    OnDamaged?.Invoke(this, new OnDamagedEventArgs(previousHealth, health));
            }
        }

        /// <summary>
        /// True only for health above zero. A piece that has not been set up, or whose Type was not
        /// found, starts at 0 and counts as dead.
        /// </summary>
        public bool IsAlive => Health > 0;

        /// <summary>
        /// FocalPoint and WorldPosition are computed once in SetupInternal and are not refreshed if
        /// the object moves afterwards.
        /// </summary>
        public Vector3 FocalPoint
        {
            get { return targetPosition; }
        }

        public Vector3 WorldPosition
        {
            get { return targetPosition; }
        }

        public event EventHandler<OnDamagedEventArgs> OnDamaged;

        public event TargetDestroyedDelegate OnTargetDestroyed;

        #region --- BuildingPieceComponent ---

        /// <summary>
        /// Example: with timeToBuild 2, opacity reaches 0.25 after 0.5 seconds. If timeToBuild is
        /// 0, the first tick already fails the comparison and the piece locks at once.
        /// </summary>
        public override void OnUpdate()
        {
            base.OnUpdate();

            if(!init)
            {
                SetupInternal();

                init = true;
            }

            if (!locked)
            {
                lockCountDown += World.ConstantDeltaTime.Seconds;

                if (lockCountDown < timeToBuild)
                {
                    if(material != null)
                        material.SetPropertyValue("OutputOpacity", lockCountDown / timeToBuild);
                }
                else
                {
                    locked = true;
                    
                    if (material != null)
                    {
                        material.Technique = ORIGINALMATERIAL;
                        material.SetPropertyValue("OutputOpacity", 1f);
                    }
                }
            }
        }

        public int GetInstanceID()
        {
            return instanceID;
        }

        #endregion

        #region --- Abstract Implementation ---
        public override void OnActivate()
        {
            base.OnActivate();

            instanceID = World.FindSimInstanceManager().GetNextInstanceID();
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();

            // This writes the field directly, skipping the setter, so neither sync notification
            // nor OnDamaged fires. Clearing init makes the next OnUpdate run SetupInternal again.
            health = 0;

            init = false;
        }

        /// <summary>
        /// Deals the full hit points from pieceDesc, so it relies on SetupInternal having found the
        /// Type.
        /// </summary>
        public void InstaKill()
        {
            ApplyDamage(pieceDesc.m_hitPoints);
        }

        /// <summary>
        /// Dead pieces ignore damage, which also stops the cascade below from killing the same
        /// piece twice. Health is clamped at 0: for example, 30 health minus 50 damage gives 0.
        /// </summary>
        public void ApplyDamage(float damage, DamageSource? source = default(DamageSource?))
        {
            if (IsAlive)
            {
                Health = Math.Max(health - damage, 0);

                // Destroy the Piece if Health <= 0
                if (Health <= 0)
                {
                    // The sweep box is shrunk to 40% of the piece extents.
                    Vector3 boxHalfExtents = extends * 0.4f;

                    // The box starts at the object origin offset by the rotated shiftCenter. It
                    // sweeps upward by the piece height against foot sensors and player bodies,
                    // excluding this piece's own collider.
                    Vector3 boxCenter = GameObject.WorldTransform.Translation - GameObject.WorldTransform.Rotation * shiftCenter;
                    List<CollisionResult> cols = collisionProvider.BoxSweepAll(boxCenter, Vector3.Abs(GameObject.WorldTransform.Rotation * boxHalfExtents), Vector3.Up, extends.Y, CollisionMask.FootSensor | CollisionMask.PlayerBody, collider).ToList();

                    foreach (CollisionResult col in cols)
                    {
                        ColliderComponent hitCollider = col.Collider as ColliderComponent;

                        // Filler colliders also carry their piece in UserData, so hitting a filler
                        // kills the piece it belongs to. Each kill runs its own sweep, so the
                        // destruction spreads upward.
                        if(hitCollider != null && hitCollider.UserData is BuildingPieceComponent piece)
                        {
                            piece.InstaKill();
                        }
                    }

                    // The manager is told only after the upward cascade has run.
                    manager.DestroyPiece(this);
                }
            }
        }
        #endregion

        protected override void OnDestroy()
        {
            base.OnDestroy();

            // Listeners holding this piece as a target are told it is gone.
            if (OnTargetDestroyed != null)
                OnTargetDestroyed(this);
        }

        private void SetupInternal()
        {
            manager = World.LevelComponents.GetComponent<BuildingManagerComponent>();
            manager.RefreshBrushPosition();

            collider = GameobjectChildComponentFinders.GetFirstComponentInChildren<ColliderComponent>(GameObject);

            if (collider != null)
            {
                collider.UserData = this;

                // The world-space bounds extent is rotated back into local axes, and Abs removes
                // the signs that rotation introduces.
                extends = Vector3.Abs(GameObject.WorldRotation.Inverse() * collider.GetWorldBounds().Extent);

                // Example: extends (4,2,6) gives shiftCenter (-2,-1,3). targetPosition below is
                // its negation, (2,1,-3), rotated into world space and added to the object
                // position.
                shiftCenter = extends.WithY(-extends.Y * 0.5f).WithX(-extends.X * 0.5f).WithZ(extends.Z * 0.5f);

                targetPosition = new Vector3(extends.X * 0.5f, extends.Y * 0.5f, -extends.Z * 0.5f);
                targetPosition = GameObject.WorldRotation * targetPosition;
                targetPosition = GameObject.WorldPosition + targetPosition;

                // Create Filler Under
                GameObject filler = fillerCollider != null ? fillerCollider.GameObject : GameObject.AddGameObject(null, "Filler");
                fillerCollider = fillerCollider ?? filler.AddComponent<BoxColliderComponent>();
                int fillerHeight = 50;

                filler.LocalPosition = -shiftCenter;
                filler.LocalPosition = filler.LocalPosition.WithY(filler.LocalPosition.Y - extends.Y * 0.5f - fillerHeight * 0.5f);
                fillerCollider.UserData = this;

                fillerCollider.Size = extends.WithY(fillerHeight);
            }
            else
            {
                Debug.ErrDev(DebugTag.Game, "No Physic Collider Found");
            }

            collisionProvider = World.GetPhysics();

            material = GameobjectChildComponentFinders.GetFirstComponentInChildren<MaterialComponent>(GameObject);

            if (material != null)
            {
                material.Technique = FADINGMATERIAL;
                material.SetPropertyValue("OutputOpacity", 0f);
            }

            DBGame.Database db = World.GetDatabaseGame();

            DBGame.BuildingPiece.ID id = default;
            // If Type is not found, pieceDesc, timeToBuild and health keep their earlier values,
            // which are null and 0 on first setup. Health is set through the field, so no
            // OnDamaged event fires.
            if (db.Find(Type, out id))
            {
                pieceDesc = World.GetDatabaseGame().Get(id);
                timeToBuild = pieceDesc.m_timeToBuild;

                // HP set
                health = pieceDesc.m_hitPoints;
            }

            // Restarts the fade-in, including when setup runs again after reactivation.
            lockCountDown = 0;
            locked = false;
        }
    }
}
