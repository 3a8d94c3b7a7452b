/*
 * Nests two serializable GameEventArgs subclasses that add no members.
 */
using System;

namespace Game
{
	public partial class LocalDebugArgs
	{
		[Serializable]
		public class SetupTaskOverrideArgs : GameEventArgs
		{
		}

		[Serializable]
		public class SetupTasksArgs : GameEventArgs
		{
		}
	}
}
