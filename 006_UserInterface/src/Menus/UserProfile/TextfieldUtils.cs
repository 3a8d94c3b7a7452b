/*
 * Three static setText overloads, each taking a Textfield and a value: one takes just a string,
 * one adds two ints, and one takes an object with two ints and two bools.
 */
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.UserProfile
{
    public class TextfieldUtils
    {
        public static void setText(Textfield _txtName, string valueValue)
        {
        }

        public static void setText(Textfield title, string valueValue, int value2, int value3)
        {
        }

        public static void setText(Textfield _txtLevel, object value1, int value2, int value3, bool value4, bool value5)
        {
        }
    }
}
