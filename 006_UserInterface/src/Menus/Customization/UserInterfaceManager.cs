/*
 * Holds the menus, the scene manager and the sound holders, reached through the static Instance.
 * GetMenu looks an id up in Menus, whose indexer gives null for an id with no stored menu instead
 * of throwing. Instance is a settable static, so it stays null until something assigns it.
 */
namespace UserInterface.Menus.Customization
{
    public class UserInterfaceManager
    {
        public object GetMenu(MenuId aTHLETE_CUSTOMIZATION_ITEMS)
        {
            return Menus[aTHLETE_CUSTOMIZATION_ITEMS];
        }

        public void ShowMenu(MenuId tRAINING)
        {
        }

        public UserInterfaceManager.AudioManagerData AudioManager { get; set; }

        public static UserInterfaceManager Instance { get; set; }

        /// <summary>
        /// Made with the manager and read-only, so Menus is never replaced and never null.
        /// </summary>
        public UserInterfaceManager.MenusData Menus { get; } = new UserInterfaceManager.MenusData();

        /// <summary>
        /// Made once with the manager; with no setter it cannot be swapped.
        /// </summary>
        public AthleteSceneManager SceneManager { get; } = new AthleteSceneManager();

        public UserInterfaceManager.GameSoundsControllerData gameSoundsController { get; set; }

        /// <summary>The menus by id; one not made yet is null.</summary>
        public class MenusData
        {
            private readonly System.Collections.Generic.Dictionary<MenuId, UserInterface.Core.Navigation.MenuPlus> menus = new System.Collections.Generic.Dictionary<MenuId, UserInterface.Core.Navigation.MenuPlus>();

            public UserInterface.Core.Navigation.MenuPlus this[MenuId id]
            {
                // TryGetValue keeps a missing id from throwing KeyNotFoundException.
                get { UserInterface.Core.Navigation.MenuPlus menu; return menus.TryGetValue(id, out menu) ? menu : null; }
                // Storing under an id that already has a menu replaces that menu.
                set { menus[id] = value; }
            }
        }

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
