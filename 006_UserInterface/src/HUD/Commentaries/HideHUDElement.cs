namespace UserInterface.HUD.Commentaries
{
    public class HideHUDElement
    {
        public HideHUDElement(object hideHUDElements)
        {
        }
    }
}
