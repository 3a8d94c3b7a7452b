namespace UserInterface.BridgeTypes
{
    /// <summary>A HUD message with one piece of text for its notification's string.</summary>
    public class InfoMessageData : MessageData
    {
        public string Info { get; set; }
    }
}
