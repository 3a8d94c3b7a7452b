namespace UserInterface.Menus.Substitute
{
    public class InputService
    {
        public static InputService.TouchServiceType TouchService { get; set; }

        public class TouchServiceType
        {
            public void Trigger(object eNABLE_HUB_RENDERING, object param)
            {
            }
        }
    }
}
