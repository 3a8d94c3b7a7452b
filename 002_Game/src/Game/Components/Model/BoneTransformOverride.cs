/*
 * Lets editor tokens set the scale or local position of one named bone under a target mesh parent.
 * Each write looks the bone up again by name and does nothing if it is not found, so BoneName and
 * TargetMeshParent have to be set before Scale or Translate.
 */
using Ixtarex.Engine;
using Ixtarex.Aspects;

namespace Game.Components.Model
{
	public class BoneTransformOverride: Component
	{
		[FastToken]
		public Vector3 Scale
		{
			set
			{
				// Searched on every write, so renaming the bone takes effect on the next
				// assignment.
				GameObject bone = m_TargetMeshParent.FindChild(m_BoneName);
				if(bone != null)
				{
					bone.SetScale(value);
				}
			}
		}

		[FastToken]
		public Vector3 Translate
		{
			set
			{
				GameObject bone = m_TargetMeshParent.FindChild(m_BoneName);
				if(bone != null)
				{
					bone.SetLocalPosition(value);
				}
			}
		}

		private string m_BoneName;
		[FastToken]
		public string BoneName { set { m_BoneName = value; } }

		private GameObject m_TargetMeshParent;
		[FastToken]
		public GameObject TargetMeshParent { set { m_TargetMeshParent = value; } }

		public override void OnPostUpdate()
		{
		}
	}
}
