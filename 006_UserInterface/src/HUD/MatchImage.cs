namespace UserInterface.HUD
{
    public class MatchImage
    {
        public void Change(object textInfo)
        {
        }
    }
}
