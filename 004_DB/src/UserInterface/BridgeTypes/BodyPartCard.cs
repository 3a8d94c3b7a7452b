namespace UserInterface.BridgeTypes
{
    /// <summary>A body part offered in character customisation; a locked one unlocks in timeLeft seconds.</summary>
    public struct BodyPartCard
    {
        public DBGame.BodyPart bodyPart;
        public bool unlocked;
        public int timeLeft;

        public BodyPartCard(DBGame.BodyPart bodyPart, bool unlocked, int unlockTime = 0)
        {
            this.bodyPart = bodyPart;
            this.unlocked = unlocked;
            this.timeLeft = unlockTime;
        }
    }
}
