using System;

namespace UserInterface.Menus.Training
{
    public class BridgeProxyComponent
    {
        public BridgeProxyComponent.BridgeData Bridge { get; set; }

        public static BridgeProxyComponent Safe { get; set; }

        public class BridgeData
        {
            public void SendBridgeMessage(MessageChangeAssignedPerkPoints messageChangeAssignedPerkPoints, Action value1)
            {
            }
        }
    }
}
