/*
 * Shows or hides the variable statistics overlay on the Flash stage through the DebugComponent
 * toggles (key 8 or a tap sequence). SetVisibility adds the overlay at Alignment or removes it,
 * and OnStop removes it as well.
 */
using Ixtarex.Templates;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.Resources;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.Utility;
using static Ixtarex.Engine.UI.Flash.Display.MovieClip;
using Ixtarex.Engine.Misc.CasperUtility;

namespace SharedComponents.UserInterface.Diagnostics.VariableStats
{
	[Component("Debug/VariableStats", false)]
	public class VariableStatsComponent : DebugComponent
	{
		public VariableStatsComponent()
		{
			ToggleKey = InputManager.Key.Number8;
			ToggleTapSequence = "*..-*..";
		}

		public override void OnStop()
		{
			base.OnStop();
			VariableStats.Remove();
		}

		/// <summary>
		/// Read only when the overlay is added, so a change while it is shown applies on the next
		/// show.
		/// </summary>
		public VariableStats.Position Alignment { get; set; }

		protected override void SetVisibility(bool value)
		{
			if (value)
				VariableStats.AddTo(SwfComponent.Stage, Alignment);
			else
				VariableStats.Remove();
		}
	}
}
