namespace UserInterface.Tools
{
    /// <summary>Timing modes of the UI's scrollers: whether they follow their automatic movement or ignore it.</summary>
    public static class Timer
    {
        public enum AutoMode
        {
            Auto,
            Ignore
        }
    }
}
