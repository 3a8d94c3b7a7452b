namespace UserInterface.Menus.Main
{
    public class SimulationManager
    {
    }
}
