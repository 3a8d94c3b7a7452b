namespace UserInterface.BridgeTypes
{
    /// <summary>
    /// The baseball HUD's message kinds (HUD/Messages/MessagesDisplay picks the message clip by them: help tips, quick
    /// outs, bunts; 0 is any other message).
    /// </summary>
    public partial class MessageData
    {
        public const int TypeHelpTip = 1;
        public const int TypeQuickOut = 2;
        public const int TypeQuickOutNotThrown = 3;
        public const int TypeBatBunt = 4;

        public int Type;
    }
}
