/*
 * Declares an action built from a single object passed to its constructor.
 */
namespace UserInterface.Menus.Customization
{
    public class Action_PlaySFX
    {
        public Action_PlaySFX(object playBackCustomizationSound)
        {
        }
    }
}
