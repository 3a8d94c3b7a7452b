/*
 * Lists button types. SLAP is the only one, with value 0.
 */
namespace UserInterface.HUD.Commentaries
{
    public enum BUTTON_TYPE
    {
        SLAP,
    }
}
