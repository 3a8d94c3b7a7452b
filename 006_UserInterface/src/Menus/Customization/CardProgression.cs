/*
 * Holds a card progression's tier as a settable object.
 */
namespace UserInterface.Menus.Customization
{
    public class CardProgression
    {
        public object Tier { get; set; }
    }
}
