namespace UserInterface.Menus.Shared.Rooms
{
    /// <summary>How tired a pitcher is, from his stamina left (FatigueBar shows one bar a state).</summary>
    public enum PitcherFatigue
    {
        Fresh,
        Tired,
        VeryTired,
        Exhausted
    }
}

namespace UserInterface
{
    public partial struct PitchControlsData
    {
        /// <summary>
        /// The pitcher's fatigue from the share of stamina left: at least 3/4 fresh, 1/2 tired, 1/4 very tired, below
        /// that (or no stamina at all) exhausted.
        /// </summary>
        public global::UserInterface.Menus.Shared.Rooms.PitcherFatigue Fatigue
        {
            get
            {
                float left = athleteMaxStamina > 0 ? athleteCurrentStamina / athleteMaxStamina : 0;
                if (left >= 0.75f) return global::UserInterface.Menus.Shared.Rooms.PitcherFatigue.Fresh;
                if (left >= 0.5f) return global::UserInterface.Menus.Shared.Rooms.PitcherFatigue.Tired;
                if (left >= 0.25f) return global::UserInterface.Menus.Shared.Rooms.PitcherFatigue.VeryTired;
                return global::UserInterface.Menus.Shared.Rooms.PitcherFatigue.Exhausted;
            }
        }
    }
}
