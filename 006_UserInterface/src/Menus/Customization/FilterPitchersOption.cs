/*
 * Pitcher filter option: a CustomizeOption with no added members.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Customization
{
    public class FilterPitchersOption : CustomizeOption
    {
    }
}
