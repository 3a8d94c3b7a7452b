/*
 * Gives the baseball menus their shared base members: constructors that record a menu's id,
 * parameters, assets, depth and preload settings; lookups for children, localized text and the
 * stage size; event wiring and tween start-up; and switching between sections. The indexer reads
 * and writes one private dictionary of placed elements, and AddSection and SetSection read and
 * write another of sections. The constructors chain: the string and asset constructors first run
 * the object constructor, which sets MenuId and Params, and only then set their own fields. The
 * virtual bridge handlers and the data holder classes let a derived menu override or fill only
 * what it uses.
 */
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
        /// <summary>A menu of the baseball navigation, with the id it is known by there.</summary>
        public MenuPlus(object menuId) : this()
        {
            // A menuId that is not a MenuId, such as a string name, leaves MenuId at the enum's
            // default value.
            MenuId = menuId is MenuId id ? id : default(MenuId);
            // Params gets the raw object whatever its kind, so a string name still reaches it even
            // though MenuId ignores it.
            Params = new UserInterface.Menus.Options.Params(menuId);
        }

        /// <summary>What the menu was made with (the HUD menus: their SWF's path first).</summary>
        public UserInterface.Menus.Options.Params Params { get; }

        /// <summary>A menu of the baseball navigation, with the assets it is built from and its id.</summary>
        public MenuPlus(object assets, MenuId menuId) : this(menuId)
        {
            // Assets is set after this(menuId) returns, so MenuId and Params are already set. The
            // MenuId reaches the object constructor boxed and passes its pattern match.
            Assets = assets;
        }

        /// <summary>
        /// Get-only: set once in the object constructor and never changed afterwards.
        /// </summary>
        public MenuId MenuId { get; }

        /// <summary>The assets the menu is built from.</summary>
        public object Assets { get; }

        /// <summary>The assets of the run (start, help) menus.</summary>
        protected static object runAssets { get; set; }

        /// <summary>
        /// Keyed by a (column, row) tuple of floats, so a lookup needs exact float equality: (1.5f,
        /// 2f) and (1.5000001f, 2f) are different places.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<(float, float), Ixtarex.Engine.UI.Flash.Display.DisplayObject> _placed =
            new System.Collections.Generic.Dictionary<(float, float), Ixtarex.Engine.UI.Flash.Display.DisplayObject>();

        /// <summary>The element the menu keeps at a layout place (two coordinates): kept, nothing moves it.</summary>
        public Ixtarex.Engine.UI.Flash.Display.DisplayObject this[float column, float row]
        {
            // A place that was never set gives null instead of throwing.
            get { return _placed.TryGetValue((column, row), out var element) ? element : null; }
            // Setting an occupied place replaces its element. Setting null keeps the key with a
            // null value, which the getter also reports as null.
            set { _placed[(column, row)] = value; }
        }

        /// <summary>A menu known by its name, drawn at depth, its SWF loaded ahead when preCacheByDefault,
        /// with the menus named in siblingNames loaded beside it.</summary>
        public MenuPlus(string menuName, int depth, bool preCacheByDefault = false, string[] siblingNames = null, int preloadCount = 0) : this((object)menuName)
        {
            // The string constructor casts menuName to object so that the chain reaches the object
            // constructor instead of this one. Params therefore holds the name, and MenuId falls
            // back to its default.
            Depth = depth;
            PreCacheByDefault = preCacheByDefault;
            // The array is stored as the reference given, and a null siblingNames stays null.
            siblings = siblingNames;
            // preloadCount is boxed into the object-typed preloadOnInit, so 0 is stored as a boxed
            // zero, not as null.
            preloadOnInit = preloadCount;
        }

        /// <summary>
        /// Only the string constructor sets Depth; menus made by the other constructors keep 0.
        /// </summary>
        public int Depth { get; }

        /// <summary>
        /// Only the string constructor sets this; it is false otherwise.
        /// </summary>
        public bool PreCacheByDefault { get; }

        /// <summary>Where the menu's corner and centre holders sit, relative to the stage.</summary>
        public class VarsData
        {
            public Ixtarex.Engine.UI.Flash.Geom.Point TopLeftRelativePos;
            public Ixtarex.Engine.UI.Flash.Geom.Point BottomLeftRelativePos;
            public Ixtarex.Engine.UI.Flash.Geom.Point TopRightRelativePos;
            public Ixtarex.Engine.UI.Flash.Geom.Point BottomRightRelativePos;
            public Ixtarex.Engine.UI.Flash.Geom.Point LeftCenterRelativePos;
            public Ixtarex.Engine.UI.Flash.Geom.Point BackgroundCenter;
        }

        /// <summary>The menu's child of that name (a clip of its SWF), as the type the menu keeps it under.</summary>
        public T GetAndSetupDisplayObject<T>(string name) where T : Ixtarex.Engine.UI.Flash.Display.DisplayObject
        {
            // A hard cast: a child that is not of type T throws InvalidCastException instead of
            // giving null, while a null result casts to null.
            return (T)GetChildByName(name);
        }

        /// <summary>The text of a localization key (a key without a text gives back the key).</summary>
        public string GetLocalizedText(string key)
        {
            // The key is first turned into a LocId and then resolved, and the Text of the
            // resulting localized string is returned.
            return LocId.FromString(key).GetLocalizedString().Text;
        }

        public float GetStageWidth()
        {
            // Read from the stage on every call, so a resize is seen at once; Viewport uses the
            // same two values.
            return Ixtarex.Engine.UI.Flash.Display.Stage.StageWidth;
        }

        public float GetStageHeight()
        {
            return Ixtarex.Engine.UI.Flash.Display.Stage.StageHeight;
        }

        /// <summary>Attaches the handler to the event field, once: a handler already there is not added again.</summary>
        public void AddEventListenerOnce<T>(ref T evt, T handler) where T : Delegate
        {
            // Removing before combining means repeated calls through this method do not stack the
            // handler. For example, with evt = A+H, Remove gives A and Combine gives A+H again. A
            // null evt becomes just the handler. The handler always ends up last in the invocation
            // list.
            evt = (T)Delegate.Combine(Delegate.Remove(evt, handler), handler);
        }

        /// <summary>Detaches the handler from the event field.</summary>
        public void DisposeEventListeners<T>(ref T evt, T handler) where T : Delegate
        {
            // Delegate.Remove drops the last occurrence of the handler. Removing the only one
            // leaves the field null, and a handler that is not present leaves the field unchanged.
            evt = (T)Delegate.Remove(evt, handler);
        }

        /// <summary>
        /// Starts a tween with the arguments: of their AnimatedInstance (else the menu), from its StartValues x
        /// and y (set at once) to its EndValues x and y.
        /// </summary>
        public void AddTween(Ixtarex.Casper.Animation.Tween.Args args)
        {
            // Without an AnimatedInstance the menu itself is what moves.
            Ixtarex.Engine.UI.Flash.Display.DisplayObject target = args.AnimatedInstance ?? this;
            // StartValues and EndValues are read by reflection through TweenValue, so any object
            // with x or y properties works, such as an anonymous new { x = 10, y = 20 }.
            float? startX = TweenValue(args.StartValues, "x"), startY = TweenValue(args.StartValues, "y");
            // Start values are applied at once so the tween begins from them; a missing start
            // leaves the target where it already is.
            if (startX.HasValue) target.X = startX.Value;
            if (startY.HasValue) target.Y = startY.Value;
            // An X or Y already set on args takes precedence, and EndValues only fills what is
            // missing. For example, with args.X = 5 and EndValues x = 10, the tween goes to 5.
            args.X = args.X ?? TweenValue(args.EndValues, "x");
            args.Y = args.Y ?? TweenValue(args.EndValues, "y");
            // The callback follows the same rule: OnComplete is kept if set, otherwise
            // OnCompleteDelegate is used.
            args.OnComplete = args.OnComplete ?? args.OnCompleteDelegate;
            Ixtarex.Casper.Animation.Tween.To(target, args);
        }

        private static float? TweenValue(object values, string name)
        {
            // Looks up a public property named exactly x or y, case-sensitively. A null values
            // object, a missing property or a null property value all give null.
            object value = values?.GetType().GetProperty(name)?.GetValue(values);
            // Convert.ToSingle accepts any IConvertible, so an int 10 becomes 10f and a double
            // 10.5 becomes 10.5f; a non-numeric string throws FormatException.
            return value == null ? (float?)null : Convert.ToSingle(value);
        }

        /// <summary>The navigation the menus ask for other menus through.</summary>
        protected static class Navigation
        {
            public static void RequestMenu<T>() where T : Ixtarex.Casper.Navigation.Menu
            {
                // Asks GameState to load the menu of type T, passing null as its argument.
                UserInterface.GameState.LoadMenu<T>(null);
            }
        }

        /// <summary>The menu's vertical position.</summary>
        public float PositionY
        {
            // PositionY is a named alias for Y: reading or writing it acts on Y directly.
            get { return Y; }
            set { Y = value; }
        }

        /// <summary>Whether popups play their tone, from the player's settings.</summary>
        protected bool currentPopUpTone;

        protected global::Game.BBRPlayerProfileData playerProfile;

        // What the bridges, the database and the controller input report; a menu overrides those it shows.
        protected virtual void ErrorLoadingAd(object sender, EventArgs e)
        {
        }

        protected virtual void FreemiumLoadProgress(object sender, EventArgs e)
        {
        }

        protected virtual void FreemiumSaveProgress(object sender, EventArgs e)
        {
        }

        protected virtual void HelpShieldEnded(object sender, EventArgs e)
        {
        }

        protected virtual void OnAdContentInProgress(object sender, EventArgs e)
        {
        }

        protected virtual void OnAdvertisingId(object sender, EventArgs e)
        {
        }

        protected virtual void OnControllerChange(object sender, EventArgs e)
        {
        }

        protected virtual void OnCrossPromo(object sender, EventArgs e)
        {
        }

        protected virtual void OnCrossPromoDataReady(object sender, EventArgs e)
        {
        }

        protected virtual void OnFillItemPackFailed(object sender, EventArgs e)
        {
        }

        protected virtual void OnFillItemPackSuccess(object sender, EventArgs e)
        {
        }

        protected virtual void OnFreemiumLogin(object sender, EventArgs e)
        {
        }

        protected virtual void OnFreemiumProgressReceived(object sender, EventArgs e)
        {
        }

        protected virtual void OnFreemiumRequest(object sender, EventArgs e)
        {
        }

        protected virtual void OnHRPlayerReady(object sender, EventArgs e)
        {
        }

        protected virtual void OnLoadCharactersChanged(object sender, EventArgs e)
        {
        }

        protected virtual void OnLogoutFromPopup(object sender, EventArgs e)
        {
        }

        protected virtual void OnNotifyComboBreakerFailed(object sender, EventArgs e)
        {
        }

        protected virtual void OnNotifyComboBreakerSuccess(object sender, EventArgs e)
        {
        }

        protected virtual void OnReceiveEvent(object sender, EventArgs e)
        {
        }

        protected virtual void OnShowManualLowPowerOffer(object sender, EventArgs e)
        {
        }

        protected virtual void OnSubscriptionDone(object sender, EventArgs e)
        {
        }

        protected virtual void OnSubscriptionNeeded(object sender, EventArgs e)
        {
        }

        protected virtual void OnSubscriptionSelected(object sender, EventArgs e)
        {
        }

        protected virtual void OnSubscriptionUpdated(object sender, EventArgs e)
        {
        }

        protected virtual void OnlowPowerOfferExitClicked(object sender, EventArgs e)
        {
        }

        protected virtual void OnlowPowerOfferNoClicked(object sender, EventArgs e)
        {
        }

        protected virtual void OnlowPowerOfferWillCancel(object sender, EventArgs e)
        {
        }

        protected virtual void OnlowPowerOfferWillPurchase(object sender, EventArgs e)
        {
        }

        protected virtual void OnlowPowerOfferWillShow(object sender, EventArgs e)
        {
        }

        protected virtual void ResumeAd(object sender, EventArgs e)
        {
        }

        protected virtual void UpdateLoadingStatus(object sender, EventArgs e)
        {
        }

        protected virtual void UpdateLoadingTeamData(object sender, EventArgs e)
        {
        }

        protected virtual void UpdateMenu(object sender, EventArgs e)
        {
        }

        protected virtual void UpdateQuestData(object sender, EventArgs e)
        {
        }

        protected virtual void UpdateQuestInfo(object sender, EventArgs e)
        {
        }

        protected virtual void UpdateQuestProgress(object sender, EventArgs e)
        {
        }

        protected virtual void UpdateQuestReward(object sender, EventArgs e)
        {
        }

        protected virtual void UpdateQuestsData(object sender, EventArgs e)
        {
        }

        protected virtual void UpdateQuestsProgress(object sender, EventArgs e)
        {
        }

        protected virtual void UpdateRewardsData(object sender, EventArgs e)
        {
        }

        protected virtual void UpdateRewardsProgress(object sender, EventArgs e)
        {
        }

        public void DespatchDataEvents()
        {
        }

        private NavMenu _navMenu;

        /// <summary>The menu as the navigation keeps it: its time left and the menu it came from.</summary>
        public NavMenu GetAsINavMenu()
        {
            // Created on the first call and kept, so every later call on the same menu returns the
            // same NavMenu and any values set on it persist.
            return _navMenu ?? (_navMenu = new NavMenu());
        }

        public class NavMenu
        {
            public object TimeLeft { get; set; }

            public object PreviousMenu { get; set; }
        }

        public T GetMenu<T>()
        {
            return default;
        }

        public void GoBack()
        {
        }

        public void GoToAndStop(string uNIFORM_TO_CUSTOMIZE_START_FRAME)
        {
        }

        public bool HasActiveControl()
        {
            return default;
        }

        public void RemoveAllEventListeners()
        {
        }

        public void SetFreeMiumValues()
        {
        }

        /// <summary>
        /// Keys use the dictionary's default ordinal comparison, so "Stats" and "stats" are
        /// different sections.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, Ixtarex.Engine.UI.Flash.Display.DisplayObject> _sections =
            new System.Collections.Generic.Dictionary<string, Ixtarex.Engine.UI.Flash.Display.DisplayObject>();

        /// <summary>A section of the menu (a tab's page), shown when SetSection is given its key.</summary>
        public void AddSection(Ixtarex.Engine.UI.Flash.Display.DisplayObject section, string key)
        {
            // Adding under an existing key replaces the section, and the replaced one keeps
            // whatever visibility it had. A null section stores the key without anything to show.
            _sections[key] = section;
            // Each new section starts hidden, so nothing shows until SetSection is called.
            if (section != null)
                section.Visible = false;
        }

        /// <summary>Shows the section of that key and hides the others.</summary>
        public void SetSection(string key)
        {
            // Each non-null section is set: the one whose key matches is shown and the rest are
            // hidden, so a key that was never added hides them all.
            foreach (var pair in _sections)
            {
                if (pair.Value != null)
                    pair.Value.Visible = pair.Key == key;
            }
        }

        public void SetState(string value0)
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

        public void _setInteractive(bool state)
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

        public bool HasComeFromHome { get; set; }

        public bool IsActiveMenu { get; set; }

        public bool IsMenuInteractive { get; set; }

        public bool LoadingCompleteOnce { get; set; }

        /// <summary>
        /// Null until MenuClip is assigned; the getter then falls back to the menu itself, and
        /// assigning null restores that fallback.
        /// </summary>
        private Ixtarex.Engine.UI.Flash.Display.MovieClip _menuClip;

        /// <summary>The clip the menu listens on: the menu itself unless another is set.</summary>
        public Ixtarex.Engine.UI.Flash.Display.MovieClip MenuClip { get { return _menuClip ?? this; } set { _menuClip = value; } }

        public IFocusable NextFocusable { get; set; }

        public object NextFocusableSibling { get; set; }

        /// <summary>The clip loaded from the menu's SWF (the HUD menus).</summary>
        public Ixtarex.Engine.UI.Flash.Display.MovieClip SwfClip { get; set; }

        /// <summary>The area the menu shows in: the stage.</summary>
        public Ixtarex.Engine.UI.Flash.Geom.Rectangle Viewport
        {
            // A new Rectangle at (0, 0) sized to the stage is built on every read, so it follows
            // stage resizes and changing it does not affect the menu.
            get { return new Ixtarex.Engine.UI.Flash.Geom.Rectangle(0, 0, Ixtarex.Engine.UI.Flash.Display.Stage.StageWidth, Ixtarex.Engine.UI.Flash.Display.Stage.StageHeight); }
        }

        public TeamButtonTab _activeControl { get; set; }

        public UserProfileCardData _activeUserProfileData { get; set; }

        public MenuPlus.BackgroundImageTweenData _backgroundImageTween { get; set; }

        public object _preNavigationAction { get; set; }

        /// <summary>
        /// accesoriesList and vars start as fresh instances, while the other data holders here stay
        /// null until assigned.
        /// </summary>
        public MenuPlus.AccesoriesListData accesoriesList { get; set; } = new MenuPlus.AccesoriesListData();

        public SharedComponents.UserInterface.Control.ControllerInput controllerInput { get; set; }

        public MenuPlus.CurrencyDisplayData currencyDisplay { get; set; }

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

        public object preloadOnInit { get; set; }

        public object siblings { get; set; }

        public MenuPlus.TeamDisplayData teamDisplay { get; set; }

        public MenuPlus.UserInfoData userInfo { get; set; }

        public MenuPlus.VarsData vars { get; set; } = new MenuPlus.VarsData();

        public class AccesoriesListData : IFocusable
        {
            /// <summary>Moves the selection to the row (no SelectionChanged: the row is chosen by the menu).</summary>
            public void MoveSelectionToItem(int index)
            {
                // Only SelectedIndex changes, and the index is stored as given.
                SelectedIndex = index;
            }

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
                // Like MoveSelectionToItem, this changes only SelectedIndex.
                SelectedIndex = value0;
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

            public MenuPlus.AccesoriesListData.MovieClipData MovieClip { get; set; } = new MenuPlus.AccesoriesListData.MovieClipData();

            public int SelectedIndex { get; set; }

            public Action<SharedComponents.UserInterface.Control.IInteractiveControl> controllerListCallback { get; set; }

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
            /// <summary>Loads the athlete's model (of the model id, team and kit) placed at the screen position.</summary>
            public LoadResult load(object team, object athleteId, int modelId, object type, float cameraZ, int value5, Vector2 position, bool value7)
            {
                // Each call returns a fresh LoadResult whose resource is a new Model at the given
                // position; resource is typed object, so callers cast it back to Model.
                return new LoadResult { resource = new UserInterface.Core.Navigation.Model { position = position } };
            }

            public class LoadResult
            {
                public object resource;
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

    /// <summary>What a menu can hand the focus to next (a list or a list's button).</summary>
    public interface IFocusable
    {
        void focus();
    }
}
