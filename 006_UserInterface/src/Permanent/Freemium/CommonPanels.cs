/*
 * One static object slot, StepOneTime, which stays null until set.
 */
namespace UserInterface.Permanent.Freemium
{
    public class CommonPanels
    {
        public static object StepOneTime { get; set; }
    }
}
