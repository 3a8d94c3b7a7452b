/*
 * Holds a TipButton(bool) call with an empty body and a TextField, null until set, with untyped
 * text.
 */
namespace UserInterface.Menus.Shared.Tutorial
{
    partial class PoorTiming
    {
        public void TipButton(bool value0)
        {
        }

        public PoorTiming.TextFieldData TextField { get; set; }

        public class TextFieldData
        {
            public object text { get; set; }
        }
    }
}
