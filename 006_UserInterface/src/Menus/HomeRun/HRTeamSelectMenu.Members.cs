/*
 * Adds to the team select menu its team button calls, a level lookup, a child clip lookup, avatar
 * placement and the show and layout calls. It also holds the data these read: the human team's
 * lineup, bullpen and team indexes and team id, and the selected career profile.
 * GetAndSetupDisplayObject(name) forwards to the generic form typed as MovieClip. SetAvatar hands
 * a tab's index and screen position to the main bridge, which moves the matching model.
 */
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Menus.Shared.PlayerInfo;

namespace UserInterface.Menus.HomeRun
{
    partial class HRTeamSelectMenu
    {
        public void ChangeTeamButton(int index)
        {
        }

        public void CommitSelection()
        {
        }

        public void ForEachTeamButton(object value0)
        {
        }

        public LevelData GetAllLevels()
        {
            return default;
        }



        /// <summary>The menu's child clip of that name, set up as the typed form does.</summary>
        public MovieClip GetAndSetupDisplayObject(string name)
        {
            return GetAndSetupDisplayObject<MovieClip>(name);
        }


        public TeamButtonTab GetTeamButton(int index)
        {
            return default;
        }

        /// <summary>Places the avatar of the team tab at index where the tab is on the screen (the bridge's model of
        /// that index).</summary>
        private void SetAvatar(int index, float x, float y)
        {
            // The null-conditional skips placement when there is no bridge instance, so no avatar
            // moves and nothing throws.
            MainBridge.Instance?.PositionGhost3DModel(index, new Ixtarex.Engine.Vector2(x, y));
        }

        public void HideMenu()
        {
        }

        public void RefreshMenu()
        {
        }

        public void UpdateLayout()
        {
        }

        /// <summary>
        /// GlobalData and Save are settable and null until assigned, so humanTeam and
        /// SelectedProfile can be reached only once both are set.
        /// </summary>
        public HRTeamSelectMenu.GlobalDataData GlobalData { get; set; }

        public HRTeamSelectMenu.SaveData Save { get; set; }

        public bool startShowing { get; set; }

        public class GlobalDataData
        {
            public HRTeamSelectMenu.GlobalDataData.HumanTeamData humanTeam { get; set; }

            public class HumanTeamData
            {
                public int bullpenIndex { get; set; }

                public int index { get; set; }

                public int lineupIndex { get; set; }

                public int teamId { get; set; }
            }
        }

        public class SaveData
        {
            public HRTeamSelectMenu.SaveData.CareerProfilesData careerProfiles { get; set; }

            public class CareerProfilesData
            {
                public CareerProfile SelectedProfile { get; set; }
            }
        }
    }
}
