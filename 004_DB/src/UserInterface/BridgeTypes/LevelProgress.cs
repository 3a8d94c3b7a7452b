namespace UserInterface.BridgeTypes
{
    /// <summary>
    /// The fields are stored as given. Nothing keeps progress between minimum and maximum.
    /// </summary>
    public struct LevelProgress
    {
        public int level;
        public int minimum;
        public int maximum;
        public int progress;

        public LevelProgress(int level, int minimum,int maximum, int progress)
        {
            this.level = level;
            this.minimum = minimum;
            this.maximum = maximum;
            this.progress = progress;
        }
        
    }
}
