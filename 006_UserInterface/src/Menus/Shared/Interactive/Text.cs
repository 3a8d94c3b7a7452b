using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.Interactive
{
    public class Text
    {
        public static void SetText(Textfield tf, string text, bool adjust)
        {
        }
    }
}
