/*
 * A stat label for the comparison card that adds no members to GenericLabel.
 */
#region

using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

#endregion

// ReSharper disable once CheckNamespace

namespace UserInterface.Menus.Shared.Rooms
{
    public class AthleteComparisonCardStatSmall : GenericLabel
    {
    }
}
