using UserInterface;

namespace Game
{
    /// <summary>The local batter's chosen bat and swing as the baseball HUD reads them (HUD/HUDHRMenu); the match sets them.</summary>
    public static class BBRBatting
    {
        public static GameBridgeComponent.BatType BatType { get; set; }

        public static DB.SwingStyles SwingType { get; set; }

        public static GameBridgeComponent.BatType GetBatType()
        {
            return BatType;
        }

        public static DB.SwingStyles GetSwingType()
        {
            return SwingType;
        }
    }

    /// <summary>The local pitcher's chosen pitch as the baseball HUD reads it (HUD/HUDHRMenu); the match sets it.</summary>
    public static class BBDPitching
    {
        public static DB.PitchTypes PitchType { get; set; }

        public static DB.PitchTypes GetPitchType()
        {
            return PitchType;
        }
    }
}
