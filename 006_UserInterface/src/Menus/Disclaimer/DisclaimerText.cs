/*
 * Shows one localized string in a multiline text box. The box's height is adjusted to contain its
 * text, so Height reports the wrapped text height, which changes with the width set on it.
 */
using Ixtarex.Casper.Text;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.Localization;
using SharedComponents.UserInterface.Text;

namespace UserInterface.Menus.Disclaimer
{
    public class DisclaimerText : MovieClip
    {
        private LocalizedTextBox _text;

        public DisclaimerText()
        {
            _text = new LocalizedTextBox(GetChildByName("textfield") as Textfield,
                new TextBox.Format
                {
                    HeightAdjustment = TextBox.AdjustmentType.ContainText,
                    Multiline = true
                });
        }

        public void SetData(LocId data)
        {
            _text.Text = data.GetLocalizedString();
        }

        public override float Width
        {
            set => _text.Width = value;
        }

        public override float Height => _text.Height;
    }
}
