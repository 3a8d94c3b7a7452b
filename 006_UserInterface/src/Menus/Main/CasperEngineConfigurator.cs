/*
 * Offers static launchers: one plays a sound with a callback, one starts another menu from a
 * DataLocations value, two strings and a Type, and one starts royal mode from RoyalGameData.
 */
using System;

namespace UserInterface.Menus.Main
{
    public class CasperEngineConfigurator
    {
        public static void PlaySoundWithCallback(object value0, object value1, object playBackgroundMusic)
        {
        }

        public static void StartCasperInOtherMenu(DataLocations rAGDOLL_PENALTIES_GAME_ID, string value1, string value2, Type value3)
        {
        }

        public static void StartRoyalMode(RoyalGameData royalData)
        {
        }
    }
}
