/*
 * Holds a TextField wrapper whose text is untyped. TextField stays null until assigned.
 */
namespace UserInterface.Menus.Shared.Tutorial
{
    partial class Chase
    {
        public Chase.TextFieldData TextField { get; set; }

        public class TextFieldData
        {
            public object text { get; set; }
        }
    }
}
