/*
 * A comparison card with no members of its own; all its behaviour comes from
 * AthleteComparisonCardBase.
 */
using Ixtarex.Engine.Animations.Tween;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Jeeves.Avatar.Messages;

// ReSharper disable once CheckNamespace

namespace UserInterface.Menus.Shared.Rooms
{
    public class AthleteComparisonCard : AthleteComparisonCardBase
    {
    }
}
