namespace Game.Base
{
    /// <summary>The game's event signals as the baseball HUD publishes them (HUD/HUDHRMenu): the app leaving its embedded state.</summary>
    public class GameEventManager
    {
        public static GameEventManager instance { get; } = new GameEventManager();

        public object sig_unembed_app { get; } = "sig_unembed_app";
    }
}
