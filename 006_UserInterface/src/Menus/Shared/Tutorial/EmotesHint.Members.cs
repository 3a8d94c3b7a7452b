/*
 * Holds a TextField wrapper, null until assigned, whose text is an untyped object.
 */
namespace UserInterface.Menus.Shared.Tutorial
{
    partial class EmotesHint
    {
        public EmotesHint.TextFieldData TextField { get; set; }

        public class TextFieldData
        {
            public object text { get; set; }
        }
    }
}
