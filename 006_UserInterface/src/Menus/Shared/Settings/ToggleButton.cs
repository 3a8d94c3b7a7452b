/*
 * Settings toggle whose State setter moves the frame clip to the state label and shows the toggle
 * clip for "active", inverted when the layout is flipped. SetState then splits state text such as
 * "On/Off" and shows the first half while the toggle is visible and the second half otherwise. It
 * keeps the full string so that it can split again on later state changes. SetLanguage moves the
 * toggle and state clips for right-to-left languages.
 */
using System;
using Ixtarex.Aspects;
using static Ixtarex.Engine.Debug;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.UI.Fonts;

namespace UserInterface.Menus.Shared.Settings
{
    public class ToggleButton : GenericTab
    {
        public Textfield title;
        public Textfield state;
        public MovieClip toggle;
        public MovieClip frame;
        
        private bool active;
        public void SetLanguage()
        {
            // _flipped is shared with the State setter, which reverses its visibility rule when
            // this is true.
            _flipped = FontInterface.GetLanguageRight();
            if (_flipped)
            {
                toggle.x = 360;
                // Visibility is inverted from its current value rather than set to a fixed one.
                toggle.visible = !toggle.visible;
                state.x = 360-10;
                state.visible = !state.visible;
            }
        }
	
        public override string State
        {
            set
            {
                frame.gotoAndStop(value);
                // For example, "active" shows the toggle normally but hides it when the layout is
                // flipped.
                if(!_flipped) 
                    toggle.visible = value == "active" ? true : false;
                else
                    toggle.visible = value == "active" ? false : true;
			
                base.State = value;
                // SetState runs after visibility is set because it picks the text half from
                // toggle.visible.
                SetState();
            }
        }

        private bool _flipped;
        private string _stateFull;
        private string _stateShown;
        void SetState()
        {

            if (state != null)
            {
                if (state.text != null)
                {
                    // Empty state text hides the state field and lets the title size itself.
                    if (string.IsNullOrEmpty(state.text))
                    {
                        title.autoSize = true;
                        state.visible = false;
                    }
                    else
                    {
                        title.autoSize = false;
                        state.visible = true;
                    }
                    // If the field still shows the half chosen last time, the full text is
                    // restored first. For example "On/Off" was shown as "On", so "On/Off" is split
                    // again.
                    if (_stateFull != null && state.text == _stateShown)
                        state.text = _stateFull;
                    // Empty pieces are dropped, so "On//Off" also yields two parts, while "A/B/C"
                    // yields three and the text is left unchanged.
                    string[] values = state.text.Split(new char[] {'/','/'}, StringSplitOptions.RemoveEmptyEntries);
                    if (!string.IsNullOrEmpty(state.text) && values.Length==2)
                    {
                        _stateFull = state.text;
                        // Visible toggle selects the first half, so "On/Off" shows "On"; hidden
                        // selects "Off".
                        if (toggle.visible == true)
                        {
                            state.text = values[0];
                        }
                        else
                        {
                            state.text = values[1];
                        }
                        _stateShown = state.text;
                    }
                }
            }
            else
            {
                // Logs an error naming the clip instead of throwing when no state field is
                // assigned.
                DbgTrace.PrintError("toggle:-->>> Error! " + name + " Has no State Text Field Assigned");
            }
        }
    }
}
