/*
 * Tracks through one instance flag whether simulation state is dirty.
 */
namespace UserInterface.Menus.Main
{
    public class SimulationManager
    {
        public bool Dirty { get; set; }
    }
}
