/*
 * Adds a settable, untyped AbsoluteParent property to the partial NoMaskScrollPane class.
 */
namespace UserInterface.Tools
{
    partial class NoMaskScrollPane
    {
        public object AbsoluteParent { get; set; }
    }
}
