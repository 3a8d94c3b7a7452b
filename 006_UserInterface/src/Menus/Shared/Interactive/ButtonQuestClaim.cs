/*
 * A clickable quest-claim button with overlay clips for the selected and disabled looks. Callers
 * drive it through EnableButton and Claimed, which map their flags onto SetClaimButtonState. That
 * method sets Enabled and forces a layout refresh. Separately, the State setter toggles the
 * selected overlay before passing the state on to the base button.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Casper.Display;
using SharedComponents.UserInterface.Control;
using UserInterface.Menus.Shared.Interactive;
using UserInterface.Menus.Shared.HUD;
using UserInterface.Menus.Strategy;

namespace UserInterface.Menus.Shared.Interactive {
	public partial class ButtonQuestClaim : TabAudioButton {
		
		private const string BUTTON_STATE_ACTIVE = "active";
		private const string BUTTON_STATE_DONE = "done";

		public MovieClip background;
		public MovieClip selected;
		public MovieClip disabledBg;
		
		public ButtonQuestClaim () {
			isClickable = true;
		}
		
		/// <summary>
		/// Shows the disabled overlay only when the value is exactly "quest_button_disabled" and
		/// hides it for any other string; nothing happens when the clip is absent.
		/// </summary>
		public void setBackground(string value){
			if(disabledBg != null){
				disabledBg.Visible = (value == "quest_button_disabled");
			}
		}
		
		private void AdjustText(Textfield titleTf)
		{
			if(titleTf.TextHeight > 20)
			{
				titleTf.FontSize = titleTf.FontSize - 2;
				AdjustText(titleTf);
			}
		}
		
		/// <summary>
		/// ACTIVE and CLAIMED enable the button and DISABLED disables it; each refreshes the layout.
		/// Other states change nothing here.
		/// </summary>
		public void SetClaimButtonState(Menus.Quest.ClaimButtonState state) {
			if (state == Menus.Quest.ClaimButtonState.ACTIVE) {
				Enabled = true;
				layout.forceRefreshLayout();
			} else if (state == Menus.Quest.ClaimButtonState.CLAIMED)
			{
				Enabled = true;
				layout.forceRefreshLayout();
			} else if (state == Menus.Quest.ClaimButtonState.DISABLED)
			{
				Enabled = false;
				layout.forceRefreshLayout();
			}
		}
		
		public void EnableButton(bool enable)
		{
			// true gives ACTIVE and false gives DISABLED, so of the two wrappers this is the one
			// that can turn the button off.
			SetClaimButtonState(enable ? Menus.Quest.ClaimButtonState.ACTIVE : Menus.Quest.ClaimButtonState.DISABLED);
		}
		
		public void Claimed(bool claimed)
		{
			// Both outcomes leave the button enabled: true gives CLAIMED and false gives ACTIVE,
			// and SetClaimButtonState handles those two the same way.
			SetClaimButtonState(claimed ? Menus.Quest.ClaimButtonState.CLAIMED : Menus.Quest.ClaimButtonState.ACTIVE);
		}

		public override string State {
			set {
				// The selected overlay follows only the ID_SELECTED state; it is updated before
				// the base setter runs and skipped when the clip is missing.
				if(selected != null) {
					selected.Visible = value == ConfigButtonStates.ID_SELECTED;
				}
				
				base.State = value;
			}
		}
	}
}
