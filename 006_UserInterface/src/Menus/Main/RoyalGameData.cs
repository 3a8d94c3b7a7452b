/*
 * Carries an untyped results state; CasperEngineConfigurator.StartRoyalMode takes this type.
 */
namespace UserInterface.Menus.Main
{
    public class RoyalGameData
    {
        public object ResultsState { get; set; }
    }
}
