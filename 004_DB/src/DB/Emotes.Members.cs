namespace DB
{
    /// <summary>What the emote clips read of an emote: its id, which is also its frame.</summary>
    public static class EmotesMembers
    {
        extension(Emotes emote)
        {
            public int Id => (int)emote;
        }
    }
}
