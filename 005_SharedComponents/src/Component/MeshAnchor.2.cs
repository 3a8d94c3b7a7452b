/*
 * Moves its own GameObject under a named child found beneath TargetMeshParent. Anchoring runs in
 * OnPostStart unless ManualAnchor is set, and AnchorMesh can also be invoked as a verb. The
 * component reports itself as outside the engine's OnUpdate group, and that membership never
 * changes.
 */
using System;
using Ixtarex.Engine;
using SharedComponents.Utility;
using Ixtarex.Util;
using SharedComponents;
using Ixtarex.Aspects;

namespace SharedComponents.Component
{
    public class MeshAnchor : Ixtarex.Engine.Component, IUngroupableComponent
    {
        public string BoneName { get; set; }
        public bool ManualAnchor { get; set; } = false;
        public GameObject TargetMeshParent { get; set; }

        private ComponentGroup m_updateComponentGroup;

        public MeshAnchor()
        {
            // Looks up the group keyed by Component.OnUpdate once, for IsGroupMember to compare
            // against.
            m_updateComponentGroup = World.GetGroup(typeof(Ixtarex.Engine.Component).GetMethod(nameof(Ixtarex.Engine.Component.OnUpdate)));
        }

        public override void OnPostStart()
        {
            if (!ManualAnchor)
            {
                AnchorMesh();
            }
        }

        public override void OnUpdate()
        {
            base.OnUpdate();
        }

        [Verb]
        public void AnchorMesh()
        {
            if (TargetMeshParent == null)
            {
                Console.WriteLine("MeshAnchor: This object :" + GameObject.Name + " does not have a target parent to find child object :" + BoneName + " under");
                return;
            }
            
            // No match, or a match on this object itself, is logged and leaves the current parent
            // unchanged.
            GameObject child = TargetMeshParent.GetChildByName(BoneName, true);
            if (child != null && child != GameObject)
            {
                GameObject.Parent = child;
            }
            else if (child == GameObject)
            {
                Console.WriteLine("MeshAnchor: This object :" + GameObject.Name + " Is trying to parent to itself while searching for child object :" + BoneName + " under game object :" + TargetMeshParent);
            }
            else
            {
                Console.WriteLine("MeshAnchor: This object :" + GameObject.Name + " did not find child :" + BoneName + " under:" + TargetMeshParent);
            }
        }

        /// <summary>
        /// False only for the OnUpdate group, which keeps this component out of per-frame updates.
        /// True for every other group, and for all groups if the lookup returned null.
        /// </summary>
        public virtual bool IsGroupMember(ComponentGroup group)
        {
            return m_updateComponentGroup == null || group != m_updateComponentGroup;
        }

        /// <summary>
        /// Add and remove do nothing, so handlers are never stored or raised.
        /// </summary>
        public event Action<Ixtarex.Engine.Component, ComponentGroup> GroupMembershipChanged
        {
            add
            {
            }
            remove
            {
            }
        }
    }
}
