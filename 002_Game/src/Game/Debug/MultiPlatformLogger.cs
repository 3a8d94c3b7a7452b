using Ixtarex.Casper.Utility;
using Ixtarex.Engine;
using Ixtarex.Logs;

namespace Game.Debug
{
    internal class MultiPlatformLogger : ILogger, System.IDisposable
    {
        public void InitForWeb(string addressIp, string name = null)
        {
        }

        public void InitForLocalLogging(string localAddressToSaveTo)
        {
#if !DONT_COMPILE
            SystemHelper.Instance.ScreenSourceName = localAddressToSaveTo;
#endif
        }    

        public void Dispose()
        {
        }

        public void EntryAdded(LogEntry entry)
        {
            if (Singleton<GameLogic>.Instance.IsNetworkingInitialized())
            {
#if !DONT_COMPILE
                if (GameUtils.IsWeb() || GameUtils.IsClientAutomationModeEnabled)
                {
                    // Just in case something went wrong, change the source name for automation purposes
                    if (string.IsNullOrEmpty(SystemHelper.Instance.ScreenSourceName))
                    {
                        SystemHelper.Instance.ScreenSourceName = "AutomationTest1_1";
                    }

                    SystemHelper.Instance.ReportProgress("PE : " + entry.Text);
                }
#endif
            }
        }
    }
}
