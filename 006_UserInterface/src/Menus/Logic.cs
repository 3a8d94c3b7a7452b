/*
 * Groups three static entry points under Logic: Signals holds dispatchers for sport-tip and
 * secondary-menu sound signals, UserData holds a tournament-history update hook, and
 * UserDataProcessing holds tournament progress. Each static property has no initializer and starts
 * null, so it must be assigned before any nested member is reached. OnSportTipsShown.Dispatch
 * takes the tip's signal data, and PlaySecondaryMenuSFX.Dispatch takes an SFXType.
 */
using System;
using UserInterface.Core.UserData.Enums;
using UserInterface.Menus.UserProfile;

namespace UserInterface.Menus
{
    public class Logic
    {
        public static Logic.SignalsType Signals { get; set; }

        public static Logic.UserDataType UserData { get; set; }

        public static Logic.UserDataProcessingType UserDataProcessing { get; set; }

        public class SignalsType
        {
            public Logic.SignalsType.OnSportTipsShownData OnSportTipsShown { get; set; }

            public Logic.SignalsType.PlaySecondaryMenuSFXData PlaySecondaryMenuSFX { get; set; }

            public class OnSportTipsShownData
            {
                public void Dispatch(OnSportTipsShownSignalData tipData)
                {
                }
            }

            public class PlaySecondaryMenuSFXData
            {
                public void Dispatch(SFXType lIST_SCROLL)
                {
                }
            }
        }

        public class UserDataProcessingType
        {
            public Logic.UserDataProcessingType.TournamentsData Tournaments { get; set; }

            public class TournamentsData
            {
                /// <summary>
                /// HasCompletedAnyTournaments is a plain settable bool that starts false.
                /// </summary>
                public bool HasCompletedAnyTournaments { get; set; }
            }
        }

        public class UserDataType
        {
            public Logic.UserDataType.OnUpdateTournamentHistoryData OnUpdateTournamentHistory { get; set; }

            public class OnUpdateTournamentHistoryData
            {
                /// <summary>
                /// Takes the same Action&lt;object&gt; shape as AccessPointButton.SetAction, so one
                /// handler method can be passed to both.
                /// </summary>
                public void Subscribe(Action<object> toggleAccessPoint)
                {
                }

                public void Unsubscribe(Action<object> toggleAccessPoint)
                {
                }
            }
        }
    }
}
