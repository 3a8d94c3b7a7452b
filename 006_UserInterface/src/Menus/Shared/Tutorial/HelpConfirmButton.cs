/*
 * A Hint subtype with no members of its own, held by TrainingMenuTexts as confirmButton.
 */
using Ixtarex.Aspects;

namespace UserInterface.Menus.Shared.Tutorial
{
    public class HelpConfirmButton : Hint
    {
    }
}
