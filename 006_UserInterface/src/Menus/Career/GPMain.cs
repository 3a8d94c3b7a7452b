/*
 * Gives the career menus one shared game object. The static Instance exposes nested career, flow,
 * gameplay, input and player-team data, along with profile objects and a ControllerPressed event.
 * Callers reach all of it through GPMain.Instance, which is null until set. The career data holds
 * the current club, the rule set, progress and unlock flags, and getClubNameFromId turns a club id
 * into its text id.
 */
using DB;
using Club = DB.Club;
using Ixtarex.Engine.UI.Flash.Display;
using System;

namespace UserInterface.Menus.Career
{
    public class GPMain
    {
        /// <summary>
        /// Subscribers receive a sender object and the touch arguments.
        /// </summary>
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

        /// <summary>
        /// This overload and the next differ only in the extra updateMainCTAButton flag.
        /// </summary>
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

        /// <summary>
        /// This is static and settable, so all callers share whichever GPMain was assigned last.
        /// </summary>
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

            /// <summary>The id of the club's screen name.</summary>
            public Ixtarex.Engine.LocId getClubNameFromId(Club.ID clubId)
            {
                // The text id comes only from the club id's getLocId, so no career state is read.
                // Passing the result to Common.GetLocalizedText gives the displayed string.
                return clubId.getLocId();
            }

            public Stars getStarsRequiredForTier(object value0)
            {
                return default;
            }

            public Constants.CareerRuleID ActiveRulesID { get; set; }

            public Club.ID CurrentClubId { get; set; }

            public object CurrentProgress { get; set; }

            public int NumStatGroupsCompleted { get; set; }

            /// <summary>Per stat group, whether its overall completion was shown.</summary>
            public bool[] OverallCompletionities { get; set; } = new bool[0];

            /// <summary>
            /// Starts as an empty list, not null, so callers can add to it or enumerate it without
            /// a null check.
            /// </summary>
            public System.Collections.Generic.List<string> UnlocksSpecialConditions { get; set; } = new System.Collections.Generic.List<string>();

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
            /// <summary>
            /// The InputAction enum has BUTTON_MENU_BACK, BUTTON_MENU_CANCEL and BUTTON_MENU_PAUSE
            /// members, which match these parameter names.
            /// </summary>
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
