namespace UserInterface.Menus.HRGameOver
{
    public interface IDataController
    {
    }
}
