namespace UserInterface.Menus.Quest
{
    public class MovieClipX
    {
    }
}
