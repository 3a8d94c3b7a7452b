namespace Game
{
    /// <summary>
    /// The baseball match's side as its HUD asks it (HUD/HUDHRMenu): whether the local player attacks (bats) and
    /// whether it has the pitcher's view. The match sets them (no baseball match runs in this build).
    /// </summary>
    public static class Controller
    {
        public static bool Attacking { get; set; }

        public static bool PitcherCoherence { get; set; }

        public static bool IsAttacking()
        {
            return Attacking;
        }

        public static bool IsPitcherCoherence()
        {
            return PitcherCoherence;
        }
    }
}
