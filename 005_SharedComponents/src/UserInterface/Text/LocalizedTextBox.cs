/*
 * Keeps a LocalizedString next to a TextBox and shows its Value as the text. Assigning Text reads
 * Value once, at that moment, and passes it to the base text, so a null assignment throws there.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Text;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.Localization;

namespace SharedComponents.UserInterface.Text
{
    [FastAccess]
    public class LocalizedTextBox : TextBox
    {
        private LocalizedString _localizedText;

        public LocalizedTextBox(Textfield textfield, Format format = null) : base(textfield, format)
        {
        }

        public LocalizedTextBox(Format format = null) : base(format)
        {
        }

        public LocalizedString Text
        {
            get => _localizedText;
            set
            {
                _localizedText = value;
                base.Text = _localizedText.Value;
            }
        }
    }
}
