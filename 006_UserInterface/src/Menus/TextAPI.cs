using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus
{
    public class TextAPI
    {
        /// <summary>Shows the key's localized text in the component: a text field, or the text fields of a clip (a title, a button).</summary>
        public static void SetTextForComponent(DisplayObject component, string key)
        {
            string text = LocId.FromString(key).GetLocalizedString().Text;
            if (component is Textfield field)
                field.SetText(text);
            else
                (component as MovieClip)?.SetText(text);
        }
    }
}
