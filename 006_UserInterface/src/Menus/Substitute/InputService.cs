using System;

namespace UserInterface.Menus.Substitute
{
    public class InputService
    {
        public static InputService.TouchServiceType TouchService { get; } = new InputService.TouchServiceType();

        /// <summary>Passes the screens' touch requests to whoever serves them.</summary>
        public class TouchServiceType
        {
            public event Action<TouchEvent, object> Triggered;

            public void Trigger(TouchEvent touchEvent, object param)
            {
                Triggered?.Invoke(touchEvent, param);
            }
        }
    }

    /// <summary>What a screen asks of the touch service: the hub drawn under it or not, its taps or not.</summary>
    public enum TouchEvent
    {
        ENABLE_HUB_RENDERING,
        DISABLE_HUB_RENDERING,
        REGISTER_FOR_TAP,
        UNREGISTER_FOR_TAP,
    }
}
