namespace Game
{
    /// <summary>The simulation's helpers: its log, tagged by the part that writes.</summary>
    public static class SimOps
    {
        public static void DebugLog(DebugLogTag tag, string message)
        {
            Ixtarex.Engine.Log.Info("[{0}] {1}", tag, message);
        }

        public static void DebugLogError(DebugLogTag tag, string message)
        {
            Ixtarex.Engine.Log.Error("[{0}] {1}", tag, message);
        }
    }
}
