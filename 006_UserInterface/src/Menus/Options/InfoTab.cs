/*
 * A tab button that finds its main clip and icon clip by name; whenever its State is set, it moves
 * its display to the frame stored for that state, if one exists.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Casper.UI;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Core.HLInterface;

namespace UserInterface.Menus.Options
{
	[ComposerAnalyzed]
	[FastAccess]
	public partial class InfoTab : SharedComponents.UserInterface.Control.TabAudioButton, IFastAccess
	{
		#region Private vars

		private readonly MovieClip _mainTabButton;
		private readonly MovieClip _icon;

		#endregion

		[ReplaceMethod]
		public InfoTab()
		{
			_mainTabButton = FindChild<MovieClip>("MainTabButton");
			_icon = FindChild<MovieClip>("IconFrame");
		}
		
		[ReplaceMethod]
		public void SetIcon( string iconFrame )
		{
			// Jumps the icon clip to the named frame and stops there.
			_icon.GotoAndStop(iconFrame);
		}

		[ReplaceMethod]
		public override string State 
		{ 			
			set
			{
				base.State = value;

				CasperLog.Normal("[" + Name + "] Changed state to '" + value + "'");

				// A state with no stored entry is still logged but leaves the display unchanged.
				if (!_states.ContainsKey(value)) return;

				HLObject hlObject = _states[value];

				UpdateGotoAndStop(hlObject);
			}
		}

		[AfterAspect("DisableAOAA")]
		void IFastAccess.SetFastValue(int token, int level, object value) 
		{
			TransformContainer.Call("IFastAccess_SetFastValue", this, token, level, value);
		}
	}
}
