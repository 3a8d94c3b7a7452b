/*
 * Holds a TextField wrapper, null until assigned, with untyped text.
 */
namespace UserInterface.Menus.Shared.Tutorial
{
    partial class SwingBat
    {
        public SwingBat.TextFieldData TextField { get; set; }

        public class TextFieldData
        {
            public object text { get; set; }
        }
    }
}
