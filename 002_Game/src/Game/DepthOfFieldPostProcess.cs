/*
 * Subclass of GameDepthOfField that adds only a static EnableDepthOfField flag, shared across the
 * whole process.
 */
using Game;
using Ixtarex.Engine;
using Ixtarex.Util;
using SharedComponents.Component;

namespace Game
{
	[KeepInHeadlessMode(false)]
	public class DepthOfFieldPostProcess : GameDepthOfField
	{
		public static bool EnableDepthOfField;

		public DepthOfFieldPostProcess()
		{
		}
	}
}
