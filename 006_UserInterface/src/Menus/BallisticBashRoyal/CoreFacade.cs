/*
 * A static Instance whose UISystem offers SendMessage; both are null until assigned, so reach them
 * only after setup.
 */
namespace UserInterface.Menus.BallisticBashRoyal
{
    public class CoreFacade
    {
        public static CoreFacade Instance { get; set; }

        public CoreFacade.UISystemData UISystem { get; set; }

        public class UISystemData
        {
            public void SendMessage(object value0)
            {
            }
        }
    }
}
