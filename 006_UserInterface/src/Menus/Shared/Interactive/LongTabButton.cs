/*
 * TabButton subtype that adds no members of its own.
 */
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Aspects;

namespace UserInterface.Menus.Shared.Interactive
{
    public class LongTabButton : TabButton, IFastAccess
    {
    }
}
