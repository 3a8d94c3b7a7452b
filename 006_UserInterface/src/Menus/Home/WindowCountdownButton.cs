/*
 * A window button that also shows a countdown. The time is written into its child text field.
 */
using System;
using Ixtarex.Aspects;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Text;
using Strings;

namespace UserInterface.Menus.Home
{
    public class WindowCountdownButton : WindowButton, IFastAccess
    {
        private TextBox time;

        public WindowCountdownButton()
        {
            // Finds the text field by the child name "textfield"; the lookup yields null if that
            // child is not a Textfield.
            time = new TextBox(GetChildByName("textfield") as Textfield, null);
        }

        public void SetTime(TimeSpan timeSpan)
        {
            // Time that is zero or negative shows as zero, so a span of minus five seconds
            // displays the same as zero.
            if (timeSpan > TimeSpan.Zero)
            {
                time.Text = timeSpan.FormatHourMinuteSecondTime();
            }
            else
            {
                time.Text = TimeSpan.Zero.FormatHourMinuteSecondTime();
            }
        }
    }
}
