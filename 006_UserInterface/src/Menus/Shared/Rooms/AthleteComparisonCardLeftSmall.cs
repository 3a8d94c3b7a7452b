using Ixtarex.Engine.UI.Flash.v9.Text;

// ReSharper disable once CheckNamespace

namespace UserInterface.Menus.Shared.Rooms
{
    /// <summary>
    /// Declares no members; all behavior comes from AthleteComparisonCardBase.
    /// </summary>
    public class AthleteComparisonCardLeftSmall : AthleteComparisonCardBase
    {
    }
}
