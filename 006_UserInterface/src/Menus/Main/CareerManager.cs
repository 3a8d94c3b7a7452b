namespace UserInterface.Menus.Main
{
    /// <summary>The career (one for the app, Singleton&lt;CareerManager&gt;): the mode it is in.</summary>
    public class CareerManager
    {
        public CareerModes CareerModeState { get; set; }
    }
}
