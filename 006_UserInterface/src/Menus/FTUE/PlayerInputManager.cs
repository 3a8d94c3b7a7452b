/*
 * Exposes the current input device as a static, settable DeviceType, which can add or remove
 * controller text.
 */
namespace UserInterface.Menus.FTUE
{
    public class PlayerInputManager
    {
        public static PlayerInputManager.DeviceType device { get; set; }

        public class DeviceType
        {
            public void AddRemoveControllerText()
            {
            }
        }
    }
}
