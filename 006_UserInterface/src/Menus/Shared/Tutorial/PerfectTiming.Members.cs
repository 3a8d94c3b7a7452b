/*
 * Holds a TipButton(bool) call with an empty body and a TextField, null until set, whose text is
 * an untyped object.
 */
namespace UserInterface.Menus.Shared.Tutorial
{
    partial class PerfectTiming
    {
        public void TipButton(bool value0)
        {
        }

        public PerfectTiming.TextFieldData TextField { get; set; }

        public class TextFieldData
        {
            public object text { get; set; }
        }
    }
}
