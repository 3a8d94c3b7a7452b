using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.Interactive
{
    public class Text
    {
        /// <summary>Shows the text in the field; adjust asks the field to fit it (no font metrics here, so it is kept as set).</summary>
        public static void SetText(Textfield tf, string text, bool adjust)
        {
            tf.Text = text;
        }
    }
}
