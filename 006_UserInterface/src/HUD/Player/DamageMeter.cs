/*
 * Empty PlayerInfoMeter subclass; it inherits all behaviour and adds no members.
 */
namespace UserInterface.Hud.Player
{
    public class DamageMeter : PlayerInfoMeter
    {
        public DamageMeter()
        {
        }
    }
}
