/*
 * Localized text box type with no members of its own; all behaviour comes from LocalizedTextBox.
 */
namespace UserInterface.Menus.Gift
{
    using System.Runtime.CompilerServices;
    using SharedComponents.UserInterface.Text;
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Engine.UI.Flash.Filters;
    using Ixtarex.Aspects;

    [FastAccess]
    public class DescText : LocalizedTextBox
    {
    }
}
