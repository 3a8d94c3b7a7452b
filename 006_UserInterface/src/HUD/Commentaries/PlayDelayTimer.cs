namespace UserInterface.HUD.Commentaries
{
    public class PlayDelayTimer
    {
        public PlayDelayTimer(object value0)
        {
        }
    }
}
