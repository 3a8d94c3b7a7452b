namespace UserInterface.Menus.Customization
{
    public class UserInterfaceManager
    {
        public object GetMenu(MenuId aTHLETE_CUSTOMIZATION_ITEMS)
        {
            return default;
        }

        public void ShowMenu(MenuId tRAINING)
        {
        }

        public UserInterfaceManager.AudioManagerData AudioManager { get; set; }

        public static UserInterfaceManager Instance { get; set; }

        public object Menus { get; set; }

        public object SceneManager { get; set; }

        public UserInterfaceManager.GameSoundsControllerData gameSoundsController { get; set; }

        public class AudioManagerData
        {
            public object PlayBackCustomizationSound { get; set; }
        }

        public class GameSoundsControllerData
        {
            public void PlayUi(object generic_Home_Back_v2)
            {
            }
        }
    }
}
