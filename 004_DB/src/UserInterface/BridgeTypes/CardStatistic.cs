namespace UserInterface.BridgeTypes
{
    /// <summary>One statistic of a gear card: its key (the name of its icon frame), its title id and its value.</summary>
    public struct CardStatistic
    {
        public DBGame.GearItemStatTypes type;
        public string title;
        public float value;

        public CardStatistic(DBGame.GearItemStatTypes type, string title, float value)
        {
            this.type = type;
            this.title = title;
            this.value = value;
        }
    }
}
