/*
 * Shows the local user's profile card, avatar and game statistics. Show runs the whole refresh: it
 * localizes text, registers the back handler, tweens four holders into place and subscribes
 * ToggleAccessPoint to tournament-history updates. It then fills the card, avatar and stats and
 * shows the trophy tip. Hide disables the access-point button and drops that subscription, pairing
 * each Show with a Hide. Resize lays out the small stat row from the divider width, and
 * userProfileCard is the only field assigned through SetFastValue.
 */
namespace UserInterface.Menus.UserProfile
{
    using Game;
    using global::UserInterface.Core.Navigation;
    using static global::UserInterface.Core.Utils;
    using global::UserInterface.Menus.Main;
    using global::UserInterface.Menus.Shared;
    using global::UserInterface.Menus.Shared.UserProfile;
    using Ixtarex.Aspects;
    using Ixtarex.Casper.Utils;
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Engine.UI.Flash.Events;
    using Ixtarex.Game.GameData;
    using Ixtarex.Util;
    using SharedComponents.UserInterface.Control;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public partial class UserProfileMenu : MenuPlus, IFastAccess
    {
        /// <summary>
        /// Holds one entry, the token that SetFastValue's switch uses to assign userProfileCard.
        /// </summary>
        private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>{{new FastTokenKey(0x3e182e83, "userProfileCard"), 0xf8}};

        public MovieClip topLeftHolder;
        public MovieClip leftCenterHolder;
        public MovieClip leftBackgroundHolder;
        public MovieClip bottomRightHolder;
        public UserProfileCardSmall userProfileCard;

        private readonly BackButton _btnBack;
        private readonly MenuTitle _menuTitle;
        private readonly AccessPointButton _btnAccessPoint;

        private readonly UserStatLarge _percentage;
        private readonly UserStatLarge _wins;
        private readonly UserStatLarge _losses;
        private readonly UserStatLarge _homeRuns;
        private readonly HRBestScore _bestHomeRun;

        private readonly MovieClip _dividerLine;

        /// <summary>
        /// The small stats are placed along the divider line in Resize.
        /// </summary>
        private readonly UserStatSmall _strikeouts;
        private readonly UserStatSmall _battersHit;
        private readonly UserStatSmall _runsScored;
        private readonly MovieClip _buttonsBackground;
        private readonly MovieClip _slantsLeftBackground;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UserProfileMenu()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// Localizes only the title; the card is localized in ShowComplete and ShowTips.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetLanguage()
        {
            _menuTitle.SetLanguage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
            // Positions are set from the size differences rather than fixed coordinates.
            base.Resize(width, height, widthDifference, heightDifference);
            
            // Top Left
            topLeftHolder.x = 0;
            topLeftHolder.y = 0;

            // For example, widthDifference 100 and heightDifference 40 put the back button at
            // (100, -40) and the card at (50, -40).
            _btnBack.x = widthDifference;
            _btnBack.y = - heightDifference;

            userProfileCard.x = widthDifference/2;
            userProfileCard.y = - heightDifference;

            // The title's x is a quarter of Dimensions.Width whatever the current width is.
            _menuTitle.x = Dimensions.Width / 4;
            _menuTitle.y = - heightDifference;

            // Bottom Right
            bottomRightHolder.x = width;
            bottomRightHolder.y = height;

            // With widthDifference 100, heightDifference 40 and a button height of 90, the button
            // sits at (-100, -50).
            _btnAccessPoint.x = - widthDifference;
            _btnAccessPoint.y = heightDifference - _btnAccessPoint.height;

            // Left Background
            _dividerLine.y = height - 337;
            _dividerLine.width = Dimensions.Width - (widthDifference * 2);

            // Each small stat sits at a fraction of the divider width plus an offset. For a
            // divider 1720 wide, strikeouts land at 480, batters hit at 910 and runs scored at
            // 1345.
            _strikeouts.x = _dividerLine.width/4 + 50;
            _battersHit.x = _dividerLine.width/2 + 50;
            _runsScored.x = _dividerLine.width/4*3 + 55;

            leftBackgroundHolder.y = height;

            // For example, width 2120 and widthDifference 100 give 960. The height is fixed at 90,
            // and the slants below start at that height.
            _buttonsBackground.width = width/2 - widthDifference;
            _buttonsBackground.height = 90;
            _buttonsBackground.x = 0;
            _buttonsBackground.y = 0;

            _slantsLeftBackground.y = _buttonsBackground.height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Show(System.Type previousMenu = null)
        {
            // Order matters here. Text and button actions are set up first, and the holders tween
            // for 0.4 to their resting y. Data is loaded afterwards, and ShowTips runs last so the
            // trophy label hidden below becomes visible again.
            base.Show(previousMenu);
            SetLanguage();
            SetUpButtonsActions();
            AS3.Tweening.TweenLite.To(topLeftHolder, 0.4f, "y", 0);
            AS3.Tweening.TweenLite.To(leftCenterHolder, 0.4f, "y", 0);
            AS3.Tweening.TweenLite.To(leftBackgroundHolder, 0.4f, "y", Dimensions.Height);
            // The bottom-right holder ends one access-button height above Dimensions.Height.
            AS3.Tweening.TweenLite.To(bottomRightHolder, 0.4f, "y", Dimensions.Height - _btnAccessPoint.height);
            userProfileCard.trophyStatsLabel.visible = false;
            // Matched by the Unsubscribe in Hide, so repeated visits do not stack handlers.
            Logic.UserData.OnUpdateTournamentHistory.Subscribe(ToggleAccessPoint);
            SetUserProfileData(userProfileCard.GetDataFromLocalUser());
            // These methods take an ignored object argument, so they are called with null here.
            SetAvatar(null);
            SetUserStatsData(null);
            ShowTips(null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ShowComplete(System.Type previousMenu)
        {
            // Localizes the card once the base transition has completed.
            base.ShowComplete(previousMenu);
            userProfileCard.SetLanguage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Hide(System.Type nextMenu = null)
        {
            base.Hide(nextMenu);
            // Disables the access-point button and stops listening for tournament-history updates.
            DisableButtons(AccessPointButton.BUTTON_ID, _btnAccessPoint);
            Logic.UserData.OnUpdateTournamentHistory.Unsubscribe(ToggleAccessPoint);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void AddListeners()
        {
            base.AddListeners();
            // The same handler method is passed to removeEventListener in RemoveListeners.
            addEventListener("TouchTAP", new Ixtarex.Engine.UI.Flash.Events.Impl.Function<TouchEventArgs, EventDispatcher>(UserProfileMenu_TouchTap));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void RemoveListeners()
        {
            base.RemoveListeners();
            removeEventListener("TouchTAP", new Ixtarex.Engine.UI.Flash.Events.Impl.Function<TouchEventArgs, EventDispatcher>(UserProfileMenu_TouchTap));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetUpButtonsActions()
        {
            base.SetUpButtonsActions();
            // Routes the back button to GoBack.
            ButtonInputListeners.RegisterToBackButton(this, GoBack);
        }

        /// <summary>
        /// obj defaults to null, so the method fits the signal handler and also accepts direct
        /// calls. Without a completed tournament the button is added as a child first and then
        /// disabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToggleAccessPoint(object obj = null)
        {
            if (Logic.UserDataProcessing.Tournaments.HasCompletedAnyTournaments)
            {
                EnableButtons(_btnAccessPoint);
            }
            else
            {
                addChild(_btnAccessPoint);
                DisableButtons(_btnAccessPoint);
            }
        }

        /// <summary>
        /// Hides the card's stat labels whenever the selection changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSelectionChanged(IInteractiveControl what)
        {
            userProfileCard.ShouldShowStatLabels(false);
        }

        /// <summary>
        /// Does nothing when no card is assigned. Otherwise it shows the trophy label and
        /// relocalizes the card, then dispatches a tip signal built from the label's
        /// TipsDescriptor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowTips(object obj)
        {
            if (userProfileCard == null)
                return;

            userProfileCard.trophyStatsLabel.visible = true;
            userProfileCard.SetLanguage();
            OnSportTipsShownSignalData tipData = new OnSportTipsShownSignalData(this.userProfileCard.trophyStatsLabel.TipsDescriptor, true, true);
            Logic.Signals.OnSportTipsShown.Dispatch(tipData);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetUserProfileData(UserProfileCardData data)
        {
            userProfileCard.SetValue(data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetAvatar(object obj)
        {
            // Requests the avatar for the USER_PROFILE menu at slot 0. The callback hands the
            // loaded path to the card and returns null, because its signature requires a return
            // value.
            LoadUserAvatar(LoadUserAvatarEvent.MenuType.USER_PROFILE, 0, (int loaderId, UserContainerData container) => 
            {
                userProfileCard.SetAvatar(container.path);
                return null;
            });
        }

        /// <summary>
        /// The percentage is shown only once wins plus losses reach MIN_GAMES_TO_SHOW_PERCENTAGE.
        /// For example, 6 wins and 4 losses compare 10 games against that minimum.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetUserStatsData(object obj)
        {
            UserStatsData statsData = Core.GameData.Logic.Stats.GetUserData();
            if (statsData.wins + statsData.losses < Constants.UserStats.MIN_GAMES_TO_SHOW_PERCENTAGE)
            {
                _percentage.visible = false;
            }
            else
            {
                // The percentage is reset to 0 before SetPercentage writes the real value.
                _percentage.SetValue(0);
                // Both branches take their figures from Stats.GetUserData. isCurrentProfile only
                // chooses between the snapshot in statsData and fresh calls.
                if (userProfileCard.isCurrentProfile)
                {
                    SetPercentage(statsData.wins, statsData.wins + statsData.losses);
                }
                else
                {
                    SetPercentage(Core.GameData.Logic.Stats.GetUserData().wins, Core.GameData.Logic.Stats.GetUserData().wins + Core.GameData.Logic.Stats.GetUserData().losses);
                }
            }

            _wins.SetValue(statsData.wins);
            _losses.SetValue(statsData.losses);
            _homeRuns.SetValue(statsData.hrs);
            if (userProfileCard.isCurrentProfile)
            {
                _bestHomeRun.SetValue(statsData.bestHRStat);
            }
            else
            {
                _bestHomeRun.SetValue(Core.GameData.Logic.Stats.GetUserData().bestHRStat);
            }
            _strikeouts.SetValue(statsData.strikeouts);
            _battersHit.SetValue(statsData.batterHit);
            _runsScored.SetValue(statsData.runs);
        }

        /// <summary>
        /// Makes the percentage visible, writes 0, and then writes GetPercentageAsInt(wins,
        /// gamesPlayed).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetPercentage(int wins, int gamesPlayed)
        {
            _percentage.visible = true;
            _percentage.SetValue(0);
            _percentage.SetValue(Core.GameData.Logic.Stats.GetPercentageAsInt(wins, gamesPlayed));
        }

        /// <summary>
        /// Each case only breaks, so a tap on a progress widget, on the card's own avatar or on the
        /// small card does nothing further here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UserProfileMenu_TouchTap(object sender, TouchEventArgs touchEvent)
        {
            switch (touchEvent.Target)
            {
                case UserProfileProgressLevel _:
                case UserProfileProgressRank _:
                // An avatar matches this case only when it is the component attached to
                // userProfileCard; any other avatar falls through.
                case UserProfileAvatar userProfileAvatar when userProfileAvatar == userProfileCard.GetComponent<UserProfileAvatar>():
                case UserProfileCardSmall _: // Not area above trophies count (label part)
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GoBack(object obj)
        {
        }

        /// <summary>
        /// Packs the user id under LoaderId and slot 0 under PlayerSlot. It then hands a retrieve
        /// request, carrying the session key, to the async request service.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RetrieveUserProfile(object userId)
        {
            ContainerOptions containerOptions = new ContainerOptions();

            containerOptions["LoaderId"] = userId;
            containerOptions["PlayerSlot"] = 0;

            Core.Services.Communications.AsyncRequestService.HandleAsyncRequest(new RetrieveUserProfileAsyncRequest(Core.GameData.Logic.SessionKey, containerOptions));
        }

        /// <summary>
        /// Hides the avatar's user message only when the card shows the current profile.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HideUserMessage(object obj)
        {
            if (userProfileCard.isCurrentProfile)
            {
                userProfileCard.avatarClip.userMessage.visible = false;
            }
        }
        
        /// <summary>
        /// The one case assigns userProfileCard with as, so a value of another type leaves it null.
        /// A null value passes the level check because &amp;&amp; binds tighter than ||.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            if (!__FastAccessMap.TryGetValue(new FastTokenKey(token, ""), out int scopeLevel) || level != scopeLevel && value != null)
                return;
            switch(token)
            {
                case 0x3e182e83:
                userProfileCard = value as UserProfileCardSmall;
                break;
            }
        }
    }
}
