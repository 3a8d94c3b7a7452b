
// ReSharper disable once CheckNamespace

namespace UserInterface.Menus.Shared.Rooms
{
    /// <summary>
    /// Declares no members; all behavior comes from AthleteComparisonCardBigBase.
    /// </summary>
    public class AthleteComparisonCardLeftBig : AthleteComparisonCardBigBase
    {
    }
}
