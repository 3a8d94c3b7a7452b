namespace UserInterface.HUD
{
    partial class BBRstartBattlers
    {
        /// <summary>Raised (with this message) when the battlers' lists have played through.</summary>
        public event Handler OnHideComplete;

        public void playKickAnimation(object value0)
        {
        }

        public void playRemoveAnimation(object value0)
        {
        }

        public MessageState state { get; set; }
    }
}
