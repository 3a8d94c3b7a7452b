using DB;
using Game;
using Ixtarex.Engine;
using SharedComponents.UserInterface.Control;
using System;
using UserInterface.Menus;
using UserInterface.Menus.Customization;

namespace UserInterface.Core.Navigation
{
    partial class MenuPlus
    {
        public void AddEventListenerOnce(ref object onDatabaseReload, Action<object, EventArgs> menuPlus_OnDatabaseReload)
        {
        }

        public void AddTween(object args)
        {
        }

        public void DespatchDataEvents()
        {
        }

        public void DisposeEventListeners(ref object onDatabaseReload, Action<object, EventArgs> menuPlus_OnDatabaseReload)
        {
        }

        public static object GetAsINavMenu()
        {
            return default;
        }

        public static T GetMenu<T>()
        {
            return default;
        }

        public static void GoBack()
        {
        }

        public void GoToAndStop(string uNIFORM_TO_CUSTOMIZE_START_FRAME)
        {
        }

        public static bool HasActiveControl()
        {
            return default;
        }

        public void RemoveAllEventListeners()
        {
        }

        public void SetFreeMiumValues()
        {
        }

        public void SetSection(string value0)
        {
        }

        public static void SetState(string value0)
        {
        }

        public void ShowFooter()
        {
        }

        public void UnSelectAllButtons()
        {
        }

        public void UnSelectAllButtons(bool value0)
        {
        }

        public void UnsubscribeDataEventsListeners()
        {
        }

        public void _setInteractive(bool value0)
        {
        }

        public void hideList(object accesoriesList)
        {
        }

        public void hideLoading()
        {
        }

        public void showList(object accesoriesList)
        {
        }

        public void showLoading()
        {
        }

        public static object BACKGROUND_INTERFACE_SUFFIX { get; set; }

        public object ErrorLoadingAd { get; set; }

        public object FreemiumLoadProgress { get; set; }

        public object FreemiumSaveProgress { get; set; }

        public bool HasComeFromHome { get; set; }

        public object HelpShieldEnded { get; set; }

        public bool IsActiveMenu { get; set; }

        public bool IsMenuInteractive { get; set; }

        public bool LoadingCompleteOnce { get; set; }

        public static object MenuClip { get; set; }

        public AthletesButton NextFocusable { get; set; }

        public GenericTab NextFocusableSibling { get; set; }

        public object OnAdContentInProgress { get; set; }

        public object OnAdvertisingId { get; set; }

        public object OnControllerChange { get; set; }

        public object OnCrossPromo { get; set; }

        public object OnCrossPromoDataReady { get; set; }

        public object OnFillItemPackFailed { get; set; }

        public object OnFillItemPackSuccess { get; set; }

        public object OnFreemiumLogin { get; set; }

        public object OnFreemiumProgressReceived { get; set; }

        public object OnFreemiumRequest { get; set; }

        public object OnHRPlayerReady { get; set; }

        public object OnLoadCharactersChanged { get; set; }

        public object OnLogoutFromPopup { get; set; }

        public object OnNotifyComboBreakerFailed { get; set; }

        public object OnNotifyComboBreakerSuccess { get; set; }

        public object OnReceiveEvent { get; set; }

        public object OnShowManualLowPowerOffer { get; set; }

        public object OnSubscriptionDone { get; set; }

        public object OnSubscriptionNeeded { get; set; }

        public object OnSubscriptionSelected { get; set; }

        public object OnSubscriptionUpdated { get; set; }

        public object OnlowPowerOfferExitClicked { get; set; }

        public object OnlowPowerOfferNoClicked { get; set; }

        public object OnlowPowerOfferWillCancel { get; set; }

        public object OnlowPowerOfferWillPurchase { get; set; }

        public object OnlowPowerOfferWillShow { get; set; }

        public int PositionY { get; set; }

        public object ResumeAd { get; set; }

        public static object SwfClip { get; set; }

        public object UpdateLoadingStatus { get; set; }

        public object UpdateLoadingTeamData { get; set; }

        public object UpdateMenu { get; set; }

        public object UpdateQuestData { get; set; }

        public object UpdateQuestInfo { get; set; }

        public object UpdateQuestProgress { get; set; }

        public object UpdateQuestReward { get; set; }

        public object UpdateQuestsData { get; set; }

        public object UpdateQuestsProgress { get; set; }

        public object UpdateRewardsData { get; set; }

        public object UpdateRewardsProgress { get; set; }

        public static object Viewport { get; set; }

        public static object _activeControl { get; set; }

        public UserProfileCardData _activeUserProfileData { get; set; }

        public MenuPlus.BackgroundImageTweenData _backgroundImageTween { get; set; }

        public object _preNavigationAction { get; set; }

        public MenuPlus.AccesoriesListData accesoriesList { get; set; }

        public ControllerInput controllerInput { get; set; }

        public MenuPlus.CurrencyDisplayData currencyDisplay { get; set; }

        public object currentPopUpTone { get; set; }

        public Database database { get; set; }

        public MenuPlus.ESettingIdData eSettingId { get; set; }

        public MenuPlus.EStatisticIdData eStatisticId { get; set; }

        public MenuPlus.EVIPPowersData eVIPPowers { get; set; }

        public MenuPlus.FooterData footer { get; set; }

        public GameBridgeComponent gameBridge { get; set; }

        public MenuPlus.GamerLevelDisplayData gamerLevelDisplay { get; set; }

        public MenuPlus.LoadingPanelData loadingPanel { get; set; }

        public MenuPlus.MiniProfileData miniProfile { get; set; }

        public MenuPlus.Model_utilData model_util { get; set; }

        public object playerProfile { get; set; }

        public static object preloadOnInit { get; set; }

        public static object siblings { get; set; }

        public MenuPlus.TeamDisplayData teamDisplay { get; set; }

        public MenuPlus.UserInfoData userInfo { get; set; }

        public static object vars { get; set; }

        public class AccesoriesListData
        {
            public event Action<int> SelectionChanged;

            public void ChooseDataSource(IDataListSource uniformsListDataSource)
            {
            }

            public void CleanupObservers()
            {
            }

            public void Clear()
            {
            }

            public void Init(uint value0, IDataListSource accesoriesListDataSource)
            {
            }

            public void InitSelectedIndex(int value0)
            {
            }

            public void focus()
            {
            }

            public void reset()
            {
            }

            public void showList()
            {
            }

            public bool EnableScroll { get; set; }

            public MenuPlus.AccesoriesListData.MovieClipData MovieClip { get; set; }

            public int SelectedIndex { get; set; }

            public object controllerListCallback { get; set; }

            public class MovieClipData
            {
                public int y { get; set; }
            }
        }

        public class BackgroundImageTweenData
        {
            public void DisposeDontResetProperties()
            {
            }
        }

        public class CurrencyDisplayData
        {
            public void SetPoints()
            {
            }

            public object Bits { get; set; }

            public object RankPoints { get; set; }
        }

        public class ESettingIdData
        {
            public object POPUP_TONE { get; set; }
        }

        public class EStatisticIdData
        {
            public object GAMERLEVEL_MY { get; set; }

            public object RANK_POINTS { get; set; }

            public object TEAMLEVEL_MY { get; set; }
        }

        public class EVIPPowersData
        {
            public object COMBOBREAKER { get; set; }
        }

        public class FooterData
        {
            public void Show()
            {
            }

            public object BreakerCount { get; set; }

            public object PlayerLevel { get; set; }
        }

        public class GamerLevelDisplayData
        {
            public int Level { get; set; }

            public int Rank { get; set; }
        }

        public class LoadingPanelData
        {
            public void move(float value0, float halfHeight)
            {
            }
        }

        public class MiniProfileData
        {
            public object playerRankPoints { get; set; }
        }

        public class Model_utilData
        {
            public object load(object team, object athleteId, int modelId, object type, float cameraZ, int value5, Vector2 position, bool value7)
            {
                return default;
            }
        }

        public class TeamDisplayData
        {
            public object Level { get; set; }
        }

        public class UserInfoData
        {
            public void SetAvatar(object avatar, bool uSE_SMALL_AVATARS)
            {
            }

            public void SetPlayerProfile(BBRPlayerProfileData playerProfile)
            {
            }

            public object UserName { get; set; }
        }
    }
}
