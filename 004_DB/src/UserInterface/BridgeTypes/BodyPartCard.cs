namespace UserInterface.BridgeTypes
{
    /// <summary>A body part offered in character customisation; a locked one unlocks in unlockTime seconds.</summary>
    public struct BodyPartCard
    {
        public DBGame.BodyPart bodyPart;
        public bool unlocked;
        public int unlockTime;

        public BodyPartCard(DBGame.BodyPart bodyPart, bool unlocked, int unlockTime = 0)
        {
            this.bodyPart = bodyPart;
            this.unlocked = unlocked;
            this.unlockTime = unlockTime;
        }
    }
}
