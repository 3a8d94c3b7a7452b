/*
 * A right-side substitute card with no members of its own; pitch and fatigue display come from
 * AthleteComparisonCardSubstituteBase.
 */
using Ixtarex.Engine.UI.Flash.Text;
using Object = System.Object;

// ReSharper disable once CheckNamespace

namespace UserInterface.Menus.Shared.Rooms
{
    public class AthleteComparisonCardRightSubstitute : AthleteComparisonCardSubstituteBase
    {
    }
}
