/*
 * Lists STEP_2 to STEP_4, whose values are 0 to 2, not the 2 to 4 in their names.
 */
namespace UserInterface.HUD
{
    public enum BBRoyalMenuStep
    {
        STEP_2,
        STEP_3,
        STEP_4,
    }
}
