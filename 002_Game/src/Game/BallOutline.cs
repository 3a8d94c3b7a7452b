/*
 * Shows or hides the outline meshes drawn around the ball. OnStart is skipped when headless;
 * otherwise it caches each outline's mesh, adds a material to it, records the mesh's base X scale,
 * and subscribes to the match controller's outline-visible, outline-invisible and pitch-type
 * events. The pitch-type handler stores the pitch, and the visible handler reads it when it
 * activates the outlines during a pitch. Each render pass then resizes sprite outlines along X
 * only. OnStop removes the same three handlers through the controller found in OnStart.
 */
namespace Game
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using Ixtarex.Engine;

    [KeepInHeadlessMode(false)]
    public class BallOutline : Component
    {
        public enum ColorType
        {
            black,
            pitchColor,
        }

        /// <summary>
        /// Multiplier applied to each outline's recorded base width when it is shown. For example,
        /// a base X scale of 0.5 with OutlineSize 1.2 gives an X scale of 0.6.
        /// </summary>
        float outlineSize;
        System.Collections.Generic.List<Outline> outlines;

        ClientMatchController clientMatchController;
        float cumulativeOutlineSize;
        /// <summary>
        /// The last pitch type received from ReceivePitchType. It holds default(DB.PitchTypes)
        /// until that event arrives, and only OnOutlineEnabled reads it.
        /// </summary>
        DB.PitchTypes pitchType;

        /// <summary>
        /// Setter-only, so the value can be assigned but never read back through the property.
        /// </summary>
        [Category("010.Size of individual oulines")]
        public float OutlineSize
        {
            set { this.outlineSize = value; }
        }

        /// <summary>
        /// Must be assigned before OnStart, whose loop walks the list and each entry's
        /// BallGameObject. A null list would throw there. The render pass and the event handlers
        /// change the same entry objects later.
        /// </summary>
        [Category("030.Outline definitions")]
        public System.Collections.Generic.List<Outline> Outlines
        {
            set { this.outlines = value; }
        }

        public override void OnStart()
        {
            // Returns before any outline is initialised and before the controller is looked up, so
            // the outline fields and clientMatchController stay unset.
            if (GameManager.IsHeadless())
            {
                return;
            }

            foreach (Outline outlineInfo in this.outlines)
            {
                GameObject ballMeshObject = outlineInfo.BallGameObject;
                // Each BallGameObject must already carry a MeshComponent. A new Material component
                // is added on every start, and both size fields begin at the mesh's current base X
                // scale.
                outlineInfo.ballMesh = ballMeshObject.GetComponent<MeshComponent>();
                outlineInfo.ballMaterial = ballMeshObject.AddComponent<Material>();
                outlineInfo.m_ballSize = outlineInfo.ballMesh.BaseMeshScale.X;
                outlineInfo.m_initialscale = outlineInfo.ballMesh.BaseMeshScale.X;
            }

            // The same controller reference is used in OnStop to deregister, so the handlers added
            // here and removed there must match one for one.
            this.clientMatchController = this.GameObject.GetComponentInParent<ClientMatchController>();
            this.clientMatchController.EventManager.RegisterForEvent(GameEventId.BallOutlineVisible, this.OnOutlineEnabled);
            this.clientMatchController.EventManager.RegisterForEvent(GameEventId.BallOutlineInvisible, this.OnOutlineDisabled);
            this.clientMatchController.EventManager.RegisterForEvent(GameEventId.ReceivePitchType, this.OnReceivePitchType);
        }

        public override void OnStop()
        {
            this.clientMatchController.EventManager.DeregisterForEvent(GameEventId.BallOutlineVisible, this.OnOutlineEnabled);
            this.clientMatchController.EventManager.DeregisterForEvent(GameEventId.BallOutlineInvisible, this.OnOutlineDisabled);
            this.clientMatchController.EventManager.DeregisterForEvent(GameEventId.ReceivePitchType, this.OnReceivePitchType);
        }

        public override void OnRender(RenderInfo renderInfo)
        {
            base.OnRender(renderInfo);

            // Finds the base width of the first sprite outline marked visible. Hidden sprite
            // outlines collapse to that width, or to 0 when none is visible.
            float defaultOutlineSize = 0.0f;
            foreach (Outline outlineInfo in this.outlines)
            {
                if (outlineInfo.isSprite && outlineInfo.visible)
                {
                    defaultOutlineSize = outlineInfo.m_ballSize;
                    break;
                }
            }

            // For example, sprite A is hidden with size 0.5 and sprite B is visible with size 0.8,
            // and OutlineSize is 1.25. The default becomes 0.8, B is scaled to 1.0 and A to 0.8.
            foreach (Outline outlineInfo in this.outlines)
            {
                // Non-sprite outlines are left untouched by the render pass. Only the event
                // handlers change them.
                if (outlineInfo.isSprite == false)
                {
                    continue;
                }

                // Only the X component is rewritten; the current Y and Z scale are carried over
                // unchanged.
                outlineInfo.ballMesh.BaseMeshScale = new Vector3(
                    outlineInfo.visible ? outlineInfo.m_ballSize * this.outlineSize : defaultOutlineSize,
                    outlineInfo.ballMesh.BaseMeshScale.Y,
                    outlineInfo.ballMesh.BaseMeshScale.Z);
                // A visible outline keeps whatever colour it has, for example the transparent tint
                // set by OnOutlineEnabled. A hidden one is reset to opaque white.
                outlineInfo.ballMaterial.Color = outlineInfo.visible ? outlineInfo.ballMaterial.Color : new Color(1.0f, 1.0f, 1.0f, 1.0f);
            }
        }

        /// <summary>
        /// Deactivates the game object of every outline. The visible and isSprite flags used by
        /// OnRender are not changed.
        /// </summary>
        void OnOutlineDisabled(GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args)
        {
            foreach (Outline outlineInfo in this.outlines)
            {
                outlineInfo.BallGameObject.IsActive = false;
            }
        }

        void OnReceivePitchType(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
            // Passes the event's argument to DB.HashToEnum and casts the result back to
            // DB.PitchTypes. The stored value only matters the next time the outline becomes
            // visible.
            this.pitchType = (DB.PitchTypes)DB.HashToEnum(typeof(DB.PitchTypes), args[0, (int)DB.PitchTypes.HASH_Fastball]);
        }

        void OnOutlineEnabled(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
            // The ball counts as being pitched while the BallVisual at "root/BallVisual" has a
            // PitchFlightController. That component must exist at that path, or the property read
            // throws.
            bool isBeingPitched = this.GameObject.ObjectContainer.FindComponentByName<BallVisual>("root/BallVisual").IsBeingPitched;

            foreach (Outline outlineInfo in this.outlines)
            {
                // When pitched, every outline is activated. Only knuckle-type pitches also get a
                // fully transparent white tint and a width of base size times OutlineSize. When
                // not pitched, every outline is deactivated.
                if (isBeingPitched)
                {
                    outlineInfo.BallGameObject.IsActive = true;
                    if (this.pitchType == DB.PitchTypes.Knuckleball || this.pitchType == DB.PitchTypes.Knucksweep)
                    {
                        outlineInfo.ballMaterial.Color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
                        outlineInfo.ballMesh.BaseMeshScale = new Vector3(outlineInfo.m_ballSize * this.outlineSize, outlineInfo.ballMesh.BaseMeshScale.Y, outlineInfo.ballMesh.BaseMeshScale.Z);
                    }
                }
                else
                {
                    outlineInfo.BallGameObject.IsActive = false;
                }
            }
        }
        
        /// <summary>
        /// Per-outline settings plus the mesh, material and base size cached by OnStart.
        /// BallOutline reads and writes the public fields directly.
        /// </summary>
        public class Outline
        {
            ColorType type;
            GameObject ballGameObject;
            public Material ballMaterial;
            public MeshComponent ballMesh;
            public float m_ballSize;
            public float m_initialscale;
            public bool visible;
            public float outlineSize;
            public bool isSprite;
            
            public ColorType Type
            {
                set { this.type = value; }
            }

            public GameObject BallGameObject
            {
                get { return this.ballGameObject; }
                set { this.ballGameObject = value; }
            }
        }
    }
}
