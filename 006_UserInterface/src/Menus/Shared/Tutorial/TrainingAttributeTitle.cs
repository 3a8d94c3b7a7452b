/*
 * A Hint subtype with no members of its own, used for the four attribute titles in
 * TrainingMenuTexts.
 */
using Ixtarex.Aspects;

namespace UserInterface.Menus.Shared.Tutorial
{
    public class TrainingAttributeTitle : Hint
    {
    }
}
