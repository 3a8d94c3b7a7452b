using DB;
using Club = DB.Club;
using Ixtarex.Engine.UI.Flash.Display;
using System;

namespace UserInterface.Menus.Career
{
    public class GPMain
    {
        public event Action<object, TouchEventArgs> ControllerPressed;

        public Database GetDatabase()
        {
            return default;
        }

        public void RefreshMapInfo()
        {
        }

        public void RestartSessionTimer()
        {
        }

        public void SetDreamTeamSelected(object value0, bool update3DModel, bool updateMainCTAButton)
        {
        }

        public void SetTeamSelected(object value0, bool update3DModel)
        {
        }

        public void SetTeamSelected(object value0, bool update3DModel, bool updateMainCTAButton)
        {
        }

        public GPMain.CareerData Career { get; set; }

        public object CurrentData { get; set; }

        public GPMain.FlowData Flow { get; set; }

        public GPMain.GameplayData Gameplay { get; set; }

        public GPMain.InputMgrData InputMgr { get; set; }

        public static GPMain Instance { get; set; }

        public object OtherPlayerProfileDataCached { get; set; }

        public object PlayerProfileData { get; set; }

        public GPMain.PlayerTeamDataData PlayerTeamData { get; set; }

        public class CareerData
        {
            public void ClaimRewards()
            {
            }

            public void FinishChallenge()
            {
            }

            public void SetChallengeTeam(object value0)
            {
            }

            public void SetNextTier()
            {
            }

            public object getClubNameFromId(object currentClubId)
            {
                return default;
            }

            public Stars getStarsRequiredForTier(object value0)
            {
                return default;
            }

            public object ActiveRulesID { get; set; }

            public object CurrentClubId { get; set; }

            public object CurrentProgress { get; set; }

            public int NumStatGroupsCompleted { get; set; }

            public object OverallCompletionities { get; set; }

            public object UnlocksSpecialConditions { get; set; }

            public bool itemsUnlocked { get; set; }

            public bool teamUnlocked { get; set; }
        }

        public class FlowData
        {
            public void ShowMenus(object currentData, object nONE)
            {
            }
        }

        public class GameplayData
        {
            public void SelectPlayerTeamClub(object clubId)
            {
            }
        }

        public class InputMgrData
        {
            public bool WaitForAction(object bUTTON_MENU_BACK, object bUTTON_MENU_CANCEL, object bUTTON_MENU_PAUSE)
            {
                return default;
            }
        }

        public class PlayerTeamDataData
        {
            public Club.ID GetCareerClubId()
            {
                return default;
            }
        }
    }
}
