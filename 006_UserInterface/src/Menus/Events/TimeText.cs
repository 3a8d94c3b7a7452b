/*
 * Plain TextBox with a default Format, used as the event countdown display.
 */
using Ixtarex.Casper.Text;

namespace UserInterface.Menus.Events
{
    public partial class TimeText : TextBox
    {
        public TimeText() : base(default(TextBox.Format))
        {
        }
    }
}
