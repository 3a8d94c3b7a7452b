namespace UserInterface.Menus.HRGameOver
{
    public interface IAvatarController
    {
    }
}
