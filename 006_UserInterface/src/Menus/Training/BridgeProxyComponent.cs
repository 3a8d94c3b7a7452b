namespace UserInterface.Menus.Training
{
    public class BridgeProxyComponent
    {
        public object Bridge { get; set; }

        public static BridgeProxyComponent Safe { get; set; }
    }
}
