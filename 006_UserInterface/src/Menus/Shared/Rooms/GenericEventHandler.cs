namespace UserInterface.Menus.Shared.Rooms
{
    public delegate void GenericEventHandler<T>(object sender, T e);

    /// <summary>A handler told which option sent it (AthleteFiltersOption.SelectButtonPressed).</summary>
    public delegate void EventHandler(object obj);
}
