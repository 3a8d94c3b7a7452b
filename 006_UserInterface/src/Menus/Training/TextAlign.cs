/*
 * Names the text alignments the training menu uses; only LEFT exists.
 */
namespace UserInterface.Menus.Training
{
    public enum TextAlign
    {
        LEFT,
    }
}
