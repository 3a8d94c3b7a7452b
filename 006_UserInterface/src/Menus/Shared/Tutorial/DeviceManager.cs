using System.Collections.Generic;
using Ixtarex.Engine;

namespace UserInterface.Menus.Shared.Tutorial
{
    /// <summary>The devices the game runs on, by index (0: this one), each with the platform it reports.</summary>
    public class DeviceManager
    {
        private readonly List<GetDeviceManagerResult> devices = new List<GetDeviceManagerResult>();

        public GetDeviceManagerResult GetDeviceManager(int index)
        {
            while (devices.Count <= index)
                devices.Add(new GetDeviceManagerResult());
            return devices[index];
        }

        public static DeviceManager Instance { get; } = new DeviceManager();

        public class GetDeviceManagerResult
        {
            public Device.Platform DevicePlatform { get; set; }
        }
    }
}
