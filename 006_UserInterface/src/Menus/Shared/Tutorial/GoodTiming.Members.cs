/*
 * Holds a TipButton(bool) call with an empty body and a TextField, null until set, whose text is
 * untyped.
 */
namespace UserInterface.Menus.Shared.Tutorial
{
    partial class GoodTiming
    {
        public void TipButton(bool value0)
        {
        }

        public GoodTiming.TextFieldData TextField { get; set; }

        public class TextFieldData
        {
            public object text { get; set; }
        }
    }
}
