namespace UserInterface.Menus.Training
{
    /// <summary>The training menu's way to the game's bridge.</summary>
    public class BridgeProxyComponent
    {
        public static BridgeProxyComponent Safe { get; } = new BridgeProxyComponent();

        public Bridge Bridge => Bridge.Safe;
    }
}
