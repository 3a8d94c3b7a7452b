namespace UserInterface
{
    // The names the pitching HUD (006 HUD/Pitching) reads these values under.
    public partial struct PitchControlsData
    {
        public float Stamina { get { return athleteCurrentStamina; } }
        public float StaminaMax { get { return athleteMaxStamina; } }
    }

    public partial struct PitchData
    {
        /// <summary>The list entry's id (UInt32.MaxValue: an entry with no pitch).</summary>
        public uint DataId;
        /// <summary>The pitcher's stamina when this pitch is shown, and its most.</summary>
        public float CurrentStamina;
        public float MaxStamina;

        public string Name { get { return pitchScreenName; } }
        /// <summary>The speed shown for the pitch: the middle of its range, in mph.</summary>
        public int SpeedSummary { get { return (pitchMinSpeed + pitchMaxSpeed) / 2; } }
        public int SpeedMax { get { return pitchMaxSpeed; } }

        // The names the athlete lists' pitch icons (006 Menus/Shared/Rooms/PitchTypeElement) read.
        /// <summary>The frame of the pitch's speed: its category (Fast, Slow, Breakers...).</summary>
        public string SpeedFrame { get { return category.ToString(); } }
        public string TypeFrame { get { return iconFrame; } }
        public int MinSpeed { get { return pitchMinSpeed; } }
        public int MaxSpeed { get { return pitchMaxSpeed; } }
        public uint Color { get { return pitchColor; } }
    }
}
