/*
 * Routes menu requests to GameState and holds the menu-navigation state that screens share.
 * ChangeMenuTo and LoadMenu both end in GameState.LoadMenu with the given object cast to a Type,
 * while BackMenu hands the return trip to GameState.LoadPreviousMenu. A single MenuManager is
 * created as Instance when the class's statics initialize. It carries sub-objects for controller,
 * player, room and sound data, and only ControllerManager is created with it. Statics such as
 * PreviousMenu, TutorialTypes, MenuFadeType and TransitionType are shared by every caller and
 * start null.
 */
using System;
using UserInterface.Menus.Options;

namespace UserInterface.Menus
{
    public partial class MenuManager
    {
        /// <summary>The baseball screens' name for GameState's navigation: back to the menu this one was reached from.</summary>
        public static void BackMenu()
        {
            GameState.LoadPreviousMenu(null);
        }

        /// <summary>Opens the menu a GameMenu value names (the menu's type) through GameState.</summary>
        public static void ChangeMenuTo(object menu)
        {
            // The cast throws InvalidCastException for anything that is not a Type, and a null
            // menu goes through as a null Type.
            GameState.LoadMenu((Type)menu, null);
        }

        public static bool ContainsMenu(Type value0)
        {
            return default;
        }

        public static void ContinueMenu()
        {
        }

        public object GetCurrentScreenType()
        {
            return default;
        }

        public object GetCurrentType()
        {
            return default;
        }

        public T GetMenu<T>()
        {
            return default;
        }

        public static object GetNextTutorial()
        {
            return default;
        }

        public static void LoadMenu(object identification)
        {
            // Takes the same path as ChangeMenuTo, so identification must be a Type or null, or
            // the cast there throws.
            ChangeMenuTo(identification);
        }

        public void LoadMenuWithParameter(Ixtarex.Casper.Navigation.Menu menu, object previousMenu, object value2, int value3)
        {
        }

        /// <summary>
        /// Built with each MenuManager, so the property is non-null unless reassigned, and both of
        /// its flags start false.
        /// </summary>
        public MenuManager.ControllerManagerData ControllerManager { get; set; } = new MenuManager.ControllerManagerData();

        /// <summary>
        /// Assigned when MenuManager's statics initialize, so Instance is non-null on first read;
        /// assigning it replaces the shared object for every caller.
        /// </summary>
        public static MenuManager Instance { get; set; } = new MenuManager();

        public static object MenuFadeType { get; set; }

        public MenuManager.PlayerManagerData PlayerManager { get; set; }

        /// <summary>
        /// Null until assigned, so reading PreviousMenu.Identification before then throws
        /// NullReferenceException; the same holds for TutorialTypes.
        /// </summary>
        public static MenuManager.PreviousMenuType PreviousMenu { get; set; }

        public MenuManager.RoomPFData RoomPF { get; set; }

        /// <summary>The name of the event that asks for a menu (its type) to be shown.</summary>
        public const string ShowMenuEvent = "ShowMenu";

        public MenuManager.SoundManagerData SoundManager { get; set; }

        public static object TransitionType { get; set; }

        public static MenuManager.TutorialTypesType TutorialTypes { get; set; }

        public class ControllerManagerData
        {
            public bool IsControllerConnected { get; set; }

            public bool IsPlayStationDevice { get; set; }
        }

        public class PlayerManagerData
        {
            public void UpdateSelectedAthleteStrategyOption(MenuSection section)
            {
            }
        }

        public class PreviousMenuType
        {
            public object Identification { get; set; }
        }

        public class RoomPFData
        {
            public bool isTesting { get; set; }
        }

        public class SoundManagerData
        {
            public void PlaySound(object eventValue, string value1)
            {
            }
        }

        public class TutorialTypesType
        {
            public object CYVERA_MP_Gameplay_Tutorial { get; set; }
        }
    }
}
