/*
 * Holds a single static, settable object named Unknown.
 */
namespace UserInterface.Menus.Customization
{
    public class TrainingMenuPanel
    {
        public static object Unknown { get; set; }
    }
}
