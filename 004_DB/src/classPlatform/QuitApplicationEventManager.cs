using Ixtarex.Engine;

namespace classPlatform
{
    /// <summary>The manager of the application's quit; Instance is the one running, from its start to its stop.</summary>
    public class QuitApplicationEventManager : Component
    {
        public static QuitApplicationEventManager Instance { get; private set; }

        public override void OnStart()
        {
            Instance = this;
        }

        public override void OnStop()
        {
            if (Instance == this)
                Instance = null;
        }
    }
}
