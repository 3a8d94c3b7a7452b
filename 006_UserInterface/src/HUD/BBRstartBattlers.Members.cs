namespace UserInterface.HUD
{
    partial class BBRstartBattlers
    {
        public void playKickAnimation(object value0)
        {
        }

        public void playRemoveAnimation(object value0)
        {
        }

        public object state { get; set; }
    }
}
