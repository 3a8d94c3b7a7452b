namespace UserInterface.Tools.Cheats
{
    /// <summary>The debug console the menus write to: the engine log.</summary>
    public static class Console
    {
        public static void Log(string message)
        {
            Ixtarex.Engine.Log.Info("{0}", message);
        }
    }
}
