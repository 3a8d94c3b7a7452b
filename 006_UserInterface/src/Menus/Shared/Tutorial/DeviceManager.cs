namespace UserInterface.Menus.Shared.Tutorial
{
    public class DeviceManager
    {
        public DeviceManager.GetDeviceManagerResult GetDeviceManager(int value0)
        {
            return default;
        }

        public static DeviceManager Instance { get; set; }

        public class GetDeviceManagerResult
        {
            public object DevicePlatform { get; set; }
        }
    }
}
