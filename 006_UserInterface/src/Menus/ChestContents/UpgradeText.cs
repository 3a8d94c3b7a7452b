/*
 * Wraps the child named "textfield" in a LocalizedTextBox exposed as Title, and sets MouseChildren
 * to false so the children get no mouse input.
 */
namespace UserInterface.Menus.ChestContents
{
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Engine.UI.Flash.Text;
    using SharedComponents.UserInterface.Text;

    public class UpgradeText : MovieClip
    {
        public LocalizedTextBox Title;

        public UpgradeText()
        {
            Title = new LocalizedTextBox((GetChildByName("textfield") as Textfield), null);

            MouseChildren = false;
        }
    }
}
