/*
 * Static LimitStringWithDots takes a string, a Textfield and two ints, and always returns null as
 * written.
 */
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.UserProfile
{
    public class TextUtils
    {
        public static string LimitStringWithDots(string text, int value1, Textfield textField, int value3)
        {
            return default;
        }
    }
}
