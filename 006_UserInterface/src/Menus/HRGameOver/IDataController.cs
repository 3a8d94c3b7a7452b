namespace UserInterface.Menus.HRGameOver
{
    /// <summary>The game's data by name (the database under Database.NAME).</summary>
    public interface IDataController
    {
        T Get<T>(string name);
    }
}
