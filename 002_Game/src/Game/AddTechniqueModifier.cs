/*
 * Holds a list of modifier names and an optional root object, both set only through write-only
 * properties, and on start calls ApplyModifiers with true; activating and deactivating do nothing.
 */
using Ixtarex.Engine;
using Ixtarex.Util;
using System.Collections.Generic;

namespace Game
{
    [KeepInHeadlessMode(false)]
    public class AddTechniqueModifier : Component
	{
		private List<string> m_modifiersNames;
		private GameObject m_optionalRoot;

		public List<string> ModifiersNames
		{
			set { m_modifiersNames = value; }
		}
		public GameObject OptionalRoot
		{
			set { m_optionalRoot = value; }
		}

		public override void OnActivate()
		{
		}

		public override void OnDeactivate()
		{
		}

		public override void OnStart()
		{
			ApplyModifiers(true);
		}

		private void ApplyModifiers(bool enable)
		{
		}
    }
}
