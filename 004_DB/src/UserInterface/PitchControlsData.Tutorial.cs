namespace UserInterface
{
    // The names the pitching help page's pitch descriptions (006 Menus/Shared/Tutorial PitchTypeTutorial) read.
    public partial struct PitchData
    {
        /// <summary>The pitch's sprite name: its icon frame.</summary>
        public string flashName { get { return iconFrame; } }
        public int minSpeed { get { return pitchMinSpeed; } }
        public int maxSpeed { get { return pitchMaxSpeed; } }
    }
}
