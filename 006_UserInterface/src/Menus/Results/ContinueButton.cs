/*
 * Declares a button that only inherits LabeledButton's behaviour and adds no members.
 */
using Ixtarex.Aspects;
using UserInterface.Shared.Menus;

namespace UserInterface.Menus.Results
{
    [Aspect]
    public class ContinueButton : LabeledButton
    {
        public ContinueButton() : base()
        {
        }
    }
}
