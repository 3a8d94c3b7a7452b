/*
 * A helper built from a SubstituteCurrentPitcher, with a Do method taking no arguments.
 */
namespace UserInterface.Menus.Substitute
{
    public class Upfront3DSetupChangePitcherHelper
    {
        public Upfront3DSetupChangePitcherHelper(SubstituteCurrentPitcher currentPitcher)
        {
        }

        public void Do()
        {
        }
    }
}
