namespace SharedComponents.ErrorReporting
{
    /// <summary>The error-reporting log the menus write to: the engine log.</summary>
    public static class Utils
    {
        public static class Log
        {
            public static void Debug(string message)
            {
                Ixtarex.Engine.Log.Info("{0}", message);
            }
        }
    }
}
