/*
 * Lists what callers can use on the small user profile card: methods that take or return a
 * UserProfileCardData, a GetComponent returning a UserProfileAvatar, and properties for the card's
 * parts. The nested types hold each part's settable state: the text of the instance_speed,
 * instanse_mag, instanse_pac and instanse_pow labels, the tap area's State string, whether the
 * trophy stats label and the avatar clip's user message are visible, and the profile button's
 * OnRelease event. gameLocalId, levelNumber, playerName, xpCurrent and xpTotal are typed object,
 * so each can hold any value, a number or a string alike.
 */
using System;
using UserInterface.Menus.UserProfile;

namespace UserInterface.Menus.Shared.UserProfile
{
    partial class UserProfileCardSmall
    {
        public UserProfileAvatar GetComponent<T>()
        {
            return default;
        }

        public UserProfileCardData GetDataFromLocalUser()
        {
            return default;
        }

        public void SetAvatarData(UserProfileCardData data)
        {
        }

        public void SetLanguage()
        {
        }

        public void SetValue(UserProfileCardData data)
        {
        }

        public void ShouldShowStatLabels(bool value0)
        {
        }

        public void Show()
        {
        }

        public void ShowXpAndLevel()
        {
        }

        public void unfocus()
        {
        }

        public UserProfileCardData Data { get; set; }

        public UserProfileCardSmall.UserProfileButtonData _userProfileButton { get; set; }

        public UserProfileCardSmall.AvatarClipData avatarClip { get; set; }

        public object gameLocalId { get; set; }

        public UserProfileCardSmall.Instance_speedData instance_speed { get; set; }

        public UserProfileCardSmall.Instanse_magData instanse_mag { get; set; }

        public UserProfileCardSmall.Instanse_pacData instanse_pac { get; set; }

        public UserProfileCardSmall.Instanse_powData instanse_pow { get; set; }

        public bool isCurrentProfile { get; set; }

        public object levelNumber { get; set; }

        public object playerName { get; set; }

        public UserProfileCardSmall.TapData tap { get; set; }

        public UserProfileCardSmall.TrophyStatsLabelData trophyStatsLabel { get; set; }

        public object xpCurrent { get; set; }

        public object xpTotal { get; set; }

        public class AvatarClipData
        {
            public UserProfileCardSmall.AvatarClipData.UserMessageData userMessage { get; set; }

            public class UserMessageData
            {
                public bool visible { get; set; }
            }
        }

        public class Instance_speedData
        {
            public string text { get; set; }
        }

        public class Instanse_magData
        {
            public string text { get; set; }
        }

        public class Instanse_pacData
        {
            public string text { get; set; }
        }

        public class Instanse_powData
        {
            public string text { get; set; }
        }

        public class TapData
        {
            public string State { get; set; }
        }

        public class TrophyStatsLabelData
        {
            /// <summary>
            /// Typed object, like the tipsDescriptor that OnSportTipsShownSignalData's constructor
            /// takes.
            /// </summary>
            public object TipsDescriptor { get; set; }

            public bool visible { get; set; }
        }

        public class UserProfileButtonData
        {
            /// <summary>
            /// Handlers take one object argument; as a field-like event it can only be raised from
            /// inside UserProfileButtonData, while other code can only add or remove handlers.
            /// </summary>
            public event Action<object> OnRelease;
        }
    }
}
