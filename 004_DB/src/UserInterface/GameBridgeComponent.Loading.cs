using System;

namespace UserInterface
{
    /// <summary>What the baseball menus (MenuPlus) listen to on the game bridge: loading status and game events.</summary>
    public partial class GameBridgeComponent
    {
        public EventHandler OnLoadingStatus;
        public EventHandler OnEvent;
    }
}
