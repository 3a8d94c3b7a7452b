/*
 * Shows a titled numeric stat with up to three up arrows or three down arrows set by comparing it
 * against a second value.
 */
using Ixtarex.Casper;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared
{
    //Used with _title and _value
    public class Stat : MovieClip
    {
        public MovieClip arrowUp1;
        public MovieClip arrowUp2;
        public MovieClip arrowUp3;
        public MovieClip arrowDown1;
        public MovieClip arrowDown2;
        public MovieClip arrowDown3;

        private TextBox _value;
        private TextBox _title;

        public void SetValue(string title, ushort value, bool comparison = false, ushort comparevalue = 0)
        {
            // Both TextBoxes are created together on the first call from the children named
            // "_title" and "_value", so checking one covers both.
            if (_value == null)
            {
                _title = new TextBox(getChildByName("_title") as Textfield, "");
                _value = new TextBox(getChildByName("_value") as Textfield, "");
            }

            _value.Text = value.ToString();
            _title.Text = title;

            // With comparison on, 5 against 3 shows all three up arrows, 2 against 3 all three
            // down arrows; equal values or comparison off hide every arrow.
            if (comparison && value > comparevalue)
                SetArrowsVisibility(true, true, true, false, false, false);
            else if (comparison && value < comparevalue)
                SetArrowsVisibility(false, false, false, true, true, true);
            else
                SetArrowsVisibility(false, false, false, false, false, false);
        }

        private void SetArrowsVisibility(bool up1, bool up2, bool up3, bool down1, bool down2, bool down3)
        {
            arrowUp1.visible = up1;
            arrowUp2.visible = up2;
            arrowUp3.visible = up3;
            arrowDown1.visible = down1;
            arrowDown2.visible = down2;
            arrowDown3.visible = down3;
        }
    }
}
