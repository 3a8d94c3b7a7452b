/*
 * Keeps a static instance, club id and list of tab names. Instances update the team by club id and
 * reset tabs, and a static Action<object> event covers the point after customization closes.
 */
using System;
using System.Collections.Generic;

namespace UserInterface.Menus.Main
{
    public class CloseSettingsCustomizeTeam
    {
        public static event Action<object> ActionAfterCustomizationClosed;

        public void ResetTabs()
        {
        }

        public void UpdateTeam(object clubId)
        {
        }

        public static object ClubId { get; set; }

        public static UserInterface.Menus.Main.CloseSettingsCustomizeTeam Instance { get; set; }

        public static List<string> Tabs { get; set; }
    }
}
