namespace Game
{
    /// <summary>A baseball game event that carries its result (a loaded profile, ...) to the listeners.</summary>
    public class BBRPersistentGameEvent
    {
        public object Response;
    }

    /// <summary>A mini-game's quest progress: the stat it made progress on.</summary>
    public class MiniGameQuestProgressPersistentGameEvent : BBRPersistentGameEvent
    {
        public global::DB.StatTypes StatType;
    }
}
