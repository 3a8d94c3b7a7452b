/*
 * Localized text box type for a check box caption; GiftMenu.SetLanguage writes each slot's task
 * text into it.
 */
namespace UserInterface.Menus.Gift
{
    using System.Runtime.CompilerServices;
    using SharedComponents.UserInterface.Text;
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Engine.UI.Flash.Filters;
    using Ixtarex.Aspects;

    [FastAccess]
    public class CheckBoxTitle : LocalizedTextBox
    {
    }
}
