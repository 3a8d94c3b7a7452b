/*
 * Gives ButtonContinue a CheckForInteraction method taking one object argument.
 */
namespace UserInterface.Menus.Shared.Interactive
{
    partial class ButtonContinue
    {
        public void CheckForInteraction(object value0)
        {
        }
    }
}
