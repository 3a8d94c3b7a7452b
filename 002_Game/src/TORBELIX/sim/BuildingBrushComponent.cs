/*
 * Moves a building-placement brush over the world and shows whether it may be placed there.
 * OnCreate resolves the Type name through the game database into a piece and a brush ID. Init runs
 * once and caches the child collider, its bounds and a pivot shift, along with the physics
 * provider and the material. UpdateSimplePosition snaps the brush to the given position and sweeps
 * a box downward to rest it on ground or buildings. Hitting a no-placement zone turns
 * EnablePlacement off, which tints the material. RotateBrush sets the rotation that each position
 * update reapplies.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Component = Ixtarex.Engine.Component;
using System.Linq;
using DBGame;
using Ixtarex.Components;
using Ixtarex.Engine;
using Ixtarex.Engine.PhysX;
using Ixtarex.Logs;
using Ixtarex.Templates;
using Ixtarex.Util;
using Game.Utils;
using Game;

namespace TORBELIX.sim
{
    public class BuildingBrushComponent : Component
    {
        ColliderComponent collider = null;
        ICollisionHandler collisionProvider;

        MaterialComponent material = null;
        bool initialized = false;
        bool enablePlacement = true;
        Quaternion originalRotation = Quaternion.Identity;
        Vector3 shiftCenter = Vector3.Zero;

        [Browsable(false)]
        [TemplateIgnoreAttribute(true)]
        public Dictionary<string, string> BrushTypes
        {
            get
            {
                var db = World.GetDatabaseGame();
                // Uses each brush's name as both key and value to fill the editor choice list for
                // Type.
                return db.m_buildingBrushes.Select(x => db.Get(x.m_name).m_name).ToDictionary(x => x, x => x);
            }
        }

        [ChoiceAttribute("BrushTypes")]
        public string Type { get; set; }
        /// <summary>
        /// ID and Piece keep their default values when OnCreate cannot resolve Type.
        /// </summary>
        public BuildingBrushe.ID ID { get; private set; }
        public BuildingPiece.ID Piece { get; private set; }
        public AxisBox3 Aabb { get; private set; }

        public override void OnUpdate()
        {
            base.OnUpdate();
        }

        public void UpdateSimplePosition(Transform tran)
        {
            //update position based on rotation and placement rule for the object.
            if (collider != null)
            {
                var transform = this.GameObject.WorldTransform;
                transform.Rotation = originalRotation;
                // The shift is rotated with the brush, so the offset follows its orientation.
                transform.Translation = tran.Translation + transform.Rotation * shiftCenter;

                {
                    // The sweep starts at height 50, and X and Z are rounded up to whole units: X
                    // 3.2 becomes 4 and -3.7 becomes -3. With a length of 100, the sweep covers
                    // heights 50 down to -50.
                    transform.Translation = transform.Translation.WithY(50).WithX((float)Math.Ceiling(transform.Translation.X)).WithZ((float)Math.Ceiling(transform.Translation.Z));
                    var pos = transform.Translation - transform.Rotation * shiftCenter;
                    // The box uses 40% of the cached extent. It is rotated, and Abs keeps each
                    // component non-negative.
                    var extent = Aabb.Extent * 0.4f;
                    var hit = collisionProvider.BoxSweepClosest(pos, Vector3.Abs(transform.Rotation * extent), Vector3.Down, 100.0f, CollisionMask.Ground | CollisionLayersUtils.BuildingLayerMask, collider);
                    if (hit.Collided)
                    {
                        // In a no-placement zone, a second sweep against ground only settles the
                        // brush on the terrain under the zone.
                        if (hit.Collider is BuildingNoPlacementZoneComponent)
                        {
                            EnablePlacement = false;
                            var groundHit = collisionProvider.BoxSweepClosest(pos, Vector3.Abs(transform.Rotation * extent), Vector3.Down, 100.0f, CollisionMask.Ground, collider);
                            if (groundHit.Collided)
                                transform.Translation = transform.Translation.WithY(groundHit.CollisionPoint.Y);
                        }
                        else
                        {
                            EnablePlacement = true;
                            transform.Translation = transform.Translation.WithY(hit.CollisionPoint.Y);
                        }
                        // The transform is written only on a hit; without one, the object keeps
                        // its previous position and rotation.
                        this.GameObject.WorldTransform = transform;
                    }
                }
            }
        }

        public void RotateBrush(Quaternion rotation)
        {
            this.GameObject.Rotate(rotation, GameObject.Space.Global);
            // The result is stored because UpdateSimplePosition overwrites the rotation with
            // originalRotation on every call.
            originalRotation = this.GameObject.WorldRotation;
        }

        public void Init()
        {
            // Repeated calls return at once, so the cached values are set only once.
            if (initialized)
                return;

            collider = GameobjectChildComponentFinders.GetFirstComponentInChildren<ColliderComponent>(this.GameObject);

            if (collider != null)
            {
                // Bounds are taken once in world space, so a later rotation does not update Aabb.
                Aabb = collider.GetWorldBounds();
                // The shift is (-X/2, 0, Z/2) of the extent; for example, an extent of (4, 2, 6)
                // gives (-2, 0, 3).
                shiftCenter = (Aabb.Extent.WithY(0.0f)).WithX(-(Aabb.Extent.X * 0.5f)).WithZ(Aabb.Extent.Z * 0.5f);

                // Stores this brush in the collider's UserData, so code that reads it from the
                // collider can reach the brush.
                collider.UserData = this;
                collider.Motion = PhysicsRigidActorComponent.MotionType.Kinematic;
                collider.CollisionLayer = CollisionLayersUtils.BuildingLayerLayer;
            }

            collisionProvider = World.GetPhysics();
            originalRotation = this.GameObject.WorldTransform.Rotation;
            material = GameobjectChildComponentFinders.GetFirstComponentInChildren<MaterialComponent>(this.GameObject);

            initialized = true;
        }

        public override void OnActivate()
        {
            base.OnActivate();
            // Set OverlayColor to indicate that it can be placed
            EnablePlacement = true;
        }

        [Browsable(false)]
        [TemplateIgnoreAttribute(true)]
        public bool EnablePlacement
        {
            get
            {
                return enablePlacement;
            }
            set
            {
                // The material changes only on a real change. The field starts true, so the first
                // true assignment does not clear the overlay. True gives a fully transparent
                // overlay and false an opaque reddish one.
                if (enablePlacement != value)
                {
                    if (value)
                    {
                        if (material != null)
                        {
                            material.SetPropertyValue("OverlayColor", new Color(0, 0, 0, 0));
                        }
                    }
                    else
                    {
                        if (material != null)
                        {
                            material.SetPropertyValue("OverlayColor", new Color(0.7f, 0.3f, 0.2f, 1f));
                        }
                    }
                }
                enablePlacement = value;
            }
        }

        protected override void OnCreate()
        {
            base.OnCreate();

            var db = World.GetDatabaseGame();
            BuildingPiece.ID piece = default(BuildingPiece.ID);
            BuildingBrushe.ID brushe = default(BuildingBrushe.ID);
            // Two lookups are needed: the Type name finds the piece, then the piece finds its
            // brush.
            if (db.Find(Type, out piece))
            {
                if (db.Find(piece, out brushe))
                {
                    ID = brushe;
                    var brushData = db.Get(ID);
                    Piece = brushData.m_pieceType;
                }
            }

        }
    }
}
