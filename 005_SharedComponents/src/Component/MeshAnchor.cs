/*
 * Declares a component that anchors a mesh, configured by a bone name, a manual-anchor flag and a
 * target mesh parent object, with AnchorMesh exposed as a verb. It implements
 * IUngroupableComponent, whose GroupMembershipChanged event reports the component together with a
 * ComponentGroup, and it keeps its own update group reference.
 */
using Ixtarex;
using Ixtarex.Engine;
using System;
using Ixtarex.Util;

namespace SharedComponents.Component
{
    public class MeshAnchor : Ixtarex.Engine.Component, IUngroupableComponent
    {
        private string boneName;
        private bool manualAnchor;
        private GameObject targetMeshParent;

        public event Action<global::Ixtarex.Engine.Component, ComponentGroup> GroupMembershipChanged;

        public string BoneName
        {
            set
            {
            }
        }

        public bool ManualAnchor
        {
            set
            {
            }
        }

        public GameObject TargetMeshParent
        {
            set
            {
            }
        }

		private ComponentGroup m_updateComponentGroup;

		public MeshAnchor()
		{
		}

		public override void OnPostStart()
		{
		}

		public override void OnUpdate()
		{
		}

		[Verb]
		public void AnchorMesh()
		{
		}
	}
}
