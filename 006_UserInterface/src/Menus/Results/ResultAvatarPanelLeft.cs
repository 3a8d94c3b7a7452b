/*
 * Subclass of ResultAvatarPanel that declares no members, so everything comes from its base.
 */
using Ixtarex.Aspects;
using System.Numerics;

namespace UserInterface.Menus.Results
{
    public class ResultAvatarPanelLeft : ResultAvatarPanel, IFastAccess
    {
    }
}
