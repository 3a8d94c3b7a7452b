namespace UserInterface.HUD.Messages
{
    partial class MessageBase
    {
        public static MessageBase.EventTypeType EventType { get; set; }

        public class EventTypeType
        {
            public string FINISHED { get; set; }
        }
    }
}
