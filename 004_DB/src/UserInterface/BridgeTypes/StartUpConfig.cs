namespace UserInterface.BridgeTypes
{
    /// <summary>
    /// The onboarding steps still open for the player, as the game reads them from the profile (RequestStartUpConfig →
    /// ProvideStartUpConfig). MainRoot keeps a copy and clears each flag as it shows the step.
    /// </summary>
    public struct StartUpConfig
    {
        public bool disclaimer;
        public bool createCharacter;
        public bool firstBattle;
        public bool firstReward;
        public bool chestTutorial;
        public bool secondReward;
        public bool weaponReward;
        public bool dayOneReward;
        public bool weaponEvent;
        public bool dayOneRewardButton;
        public bool weaponEventButton;
        public bool survey;
        public bool finishTutorial;
    }
}
