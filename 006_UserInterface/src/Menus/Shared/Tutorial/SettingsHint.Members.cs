/*
 * Holds a TextField wrapper, null until assigned, whose text is an untyped object.
 */
namespace UserInterface.Menus.Shared.Tutorial
{
    partial class SettingsHint
    {
        public SettingsHint.TextFieldData TextField { get; set; }

        public class TextFieldData
        {
            public object text { get; set; }
        }
    }
}
