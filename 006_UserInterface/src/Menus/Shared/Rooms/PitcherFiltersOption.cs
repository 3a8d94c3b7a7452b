// ReSharper disable once CheckNamespace
namespace UserInterface.Menus.Shared.Rooms
{
    /// <summary>
    /// Declares no members; all behavior comes from AthleteFiltersOption.
    /// </summary>
    public partial class PitcherFiltersOption : AthleteFiltersOption
    {
    }
}
