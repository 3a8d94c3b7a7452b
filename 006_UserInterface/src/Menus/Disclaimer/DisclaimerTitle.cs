/*
 * Wraps the clip's "textfield" child in a localized text box. SetLanguage fills it with the
 * disclaimer title string, so it shows nothing until that call.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents;
using SharedComponents.Localization;
using SharedComponents.UserInterface;
using SharedComponents.UserInterface.Text;

namespace UserInterface.Menus.Disclaimer
{
    public class DisclaimerTitle : MovieClip
    {
        private readonly LocalizedTextBox _title;

        public DisclaimerTitle()
        {
            _title = new LocalizedTextBox(GetChildByName("textfield") as Textfield);
        }

        public void SetLanguage()
        {
            _title.Text = Strings.Menus.DisclaimerTitle.GetLocalizedString();
        }
    }
}
