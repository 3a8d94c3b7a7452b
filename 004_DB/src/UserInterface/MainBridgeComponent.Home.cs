/*
 * Connects the home menus and the home scene's game code without either referencing the other.
 * Each method raises one event. Request and Provide methods form two halves of a round trip: a
 * menu calls Request, the game component handles that event and answers by calling Provide, and
 * the menus listen for the Provide event. Func events return an answer directly instead, with a
 * fixed default when nothing has subscribed. Longest merges the durations from several animators,
 * and the VFXManager is created on first use from the bridge's World.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface
{
    /// <summary>
    /// The home level's bridge, as the arena menus (MainRoot and its menus) and the home scene's game components use it:
    /// each request of one side raises the event that the other side handles.
    /// </summary>
    public partial class MainBridgeComponent : SharedBridgeComponent
    {
        /// <summary>
        /// A named delegate, because the event carries three LevelProgress values: player, sponsor
        /// and league, in that order.
        /// </summary>
        public delegate void ProvidePlayerProgressDelegate(LevelProgress playerProgress, LevelProgress sponsorProgress, LevelProgress leagueProgress);

        #region Start-up and onboarding
        public event Action StartUpConfigRequested;
        public event Action<StartUpConfig> StartUpConfigProvided;
        public event Action<Checkpoint> CheckpointReached;
        /// <summary>
        /// As with any multicast Func, when several handlers subscribe only the last one's return
        /// value reaches the caller.
        /// </summary>
        public event Func<bool> ContentUnlockedStateRequested;
        public event Func<TimeSpan> UnlockTimeRequested;

        public void RequestStartUpConfig() => StartUpConfigRequested?.Invoke();

        public void ProvideStartUpConfig(StartUpConfig config) => StartUpConfigProvided?.Invoke(config);

        public void SignalCheckpointReached(Checkpoint checkpoint) => CheckpointReached?.Invoke(checkpoint);

        /// <summary>False when no game component answers.</summary>
        public bool IsContentUnlocked() => ContentUnlockedStateRequested?.Invoke() ?? false;

        /// <summary>Time until the day-one content unlocks; zero when no game component answers.</summary>
        public TimeSpan GetUnlockTime() => UnlockTimeRequested?.Invoke() ?? TimeSpan.Zero;
        #endregion

        #region Home scene
        /// <summary>
        /// These are Func events so that each animator can return its own duration; Longest
        /// combines the answers into one number.
        /// </summary>
        public event Func<CharacterAnimation, uint> CharacterAnimRequested;
        public event Func<int, ChestAnimation, uint> ChestAnimRequested;
        public event Action<MoneyBotAnimation> MoneyBotAnimRequested;
        public event Action<PortalAnimation> PortalAnimRequested;
        public event Action<MapAnimation> MapAnimRequested;
        public event Action<HomeState> HomeStateChangeRequested;
        public event Action<HomeObject> HomeObjectTapped;

        /// <summary>Milliseconds the animation takes; 0 when nothing plays it.</summary>
        public uint RequestCharacterAnim(CharacterAnimation animation) => Longest(CharacterAnimRequested, h => h(animation));

        /// <summary>
        /// Each chest's animator answers for its own index; the longest animation is returned (-1 names no chest).
        /// </summary>
        public uint RequestChestAnim(int index, ChestAnimation animation) => Longest(ChestAnimRequested, h => h(index, animation));

        public void RequestMoneyBotAnim(MoneyBotAnimation animation) => MoneyBotAnimRequested?.Invoke(animation);

        public void RequestPortalAnim(PortalAnimation animation) => PortalAnimRequested?.Invoke(animation);

        public void RequestMapAnim(MapAnimation animation) => MapAnimRequested?.Invoke(animation);

        public void SetHomeState(HomeState homeState) => HomeStateChangeRequested?.Invoke(homeState);

        /// <summary>A tap on a home object in the scene.</summary>
        public void DispatchHomeInteraction(HomeObject homeObject) => HomeObjectTapped?.Invoke(homeObject);

        /// <summary>
        /// Calls each handler separately through GetInvocationList, because a plain Invoke would
        /// return only the last handler's value, and returns the largest result. For example,
        /// handlers answering 300 and 1200 give 1200. With no handlers the result is 0.
        /// </summary>
        private static uint Longest<T>(T handlers, Func<T, uint> call) where T : Delegate
        {
            uint longest = 0;
            // handlers is null when nobody has subscribed; the empty array keeps the loop from
            // throwing in that case.
            foreach (T handler in handlers?.GetInvocationList() ?? Array.Empty<Delegate>())
            {
                // An exception thrown by one handler ends the loop and propagates to the caller,
                // so later handlers are not called.
                longest = Math.Max(longest, call(handler));
            }
            return longest;
        }
        #endregion

        #region Tutorial
        /// <summary>
        /// The bool chooses show or hide, the float is the overlay's alpha, and the returned uint
        /// is the fade time; both methods return 0 when nothing answers.
        /// </summary>
        public event Func<bool, float, uint> SetTutorialOverlayRequested;
        public event Func<bool> TutorialOverlayVisibilityRequested;
        public event Action<string, Vector2, TutorialDialogAnchor> SetTutorialMessageRequested;
        public event Action<TutorialIndicatorType, Vector2> SetTutorialIndicatorRequested;
        public event Action<DisplayObject, bool> ElementSentToTutorial;
        public event Action<DisplayObject> ElementReturnedFromTutorial;
        public event Action TutorialTapped;

        /// <summary>Milliseconds the overlay takes to fade in.</summary>
        public uint ShowTutorialOverlay(float alpha = 1f) => SetTutorialOverlayRequested?.Invoke(true, alpha) ?? 0;

        /// <summary>Milliseconds the overlay takes to fade out.</summary>
        public uint HideTutorialOverlay() => SetTutorialOverlayRequested?.Invoke(false, 0f) ?? 0;

        public bool GetTutorialOverlayVisibility() => TutorialOverlayVisibilityRequested?.Invoke() ?? false;

        /// <summary>
        /// ShowTutorialMessage and HideTutorialMessage share one event. Handlers tell them apart by
        /// the message, which Hide sends as null with a zero position and the default anchor.
        /// </summary>
        public void ShowTutorialMessage(string message, Vector2 coordinates, TutorialDialogAnchor anchor) => SetTutorialMessageRequested?.Invoke(message, coordinates, anchor);

        /// <summary>An empty message hides the bubble.</summary>
        public void HideTutorialMessage() => SetTutorialMessageRequested?.Invoke(null, Vector2.Zero, default);

        public void ShowTutorialIndicator(TutorialIndicatorType type, Vector2 coordinates) => SetTutorialIndicatorRequested?.Invoke(type, coordinates);

        /// <summary>Lifts an element above the tutorial overlay; a disabled one takes no touches.</summary>
        public void SendElementToTutorial(DisplayObject element, bool disable = false) => ElementSentToTutorial?.Invoke(element, disable);

        public void ReturnElementFromTutorial(DisplayObject element) => ElementReturnedFromTutorial?.Invoke(element);

        public void SignalTutorialTap() => TutorialTapped?.Invoke();
        #endregion

        #region Currencies and progress
        /// <summary>
        /// Each answer arrives later through the matching Provided event, possibly during the
        /// Request call itself. A menu should therefore subscribe to CurrenciesProvided before it
        /// calls RequestCurrencies.
        /// </summary>
        public event Action CurrenciesRequested;
        /// <summary>
        /// The amounts arrive in ProvideCurrencies' order: hard, soft, combat, then sponsor
        /// currency.
        /// </summary>
        public event Action<int, int, int, int> CurrenciesProvided;
        public event Action PlayerProgressRequested;
        public event ProvidePlayerProgressDelegate PlayerProgressProvided;
        public event Action ProgressRequested;
        public event Action<GameProgress> ProgressProvided;

        public void RequestCurrencies() => CurrenciesRequested?.Invoke();

        public void ProvideCurrencies(int hardCurrency, int softCurrency, int combatCurrency, int sponsorCurrency) => CurrenciesProvided?.Invoke(hardCurrency, softCurrency, combatCurrency, sponsorCurrency);

        public void RequestPlayerProgress() => PlayerProgressRequested?.Invoke();

        public void ProvidePlayerProgress(LevelProgress playerProgress, LevelProgress sponsorProgress, LevelProgress leagueProgress) => PlayerProgressProvided?.Invoke(playerProgress, sponsorProgress, leagueProgress);

        public void RequestProgress() => ProgressRequested?.Invoke();

        public void ProvideProgress(GameProgress progress) => ProgressProvided?.Invoke(progress);
        #endregion

        #region Matches, links and game info
        /// <summary>
        /// The bool is the spectator flag. StartGame defaults it to false, while JoinGame always
        /// requires it.
        /// </summary>
        public event Action<PlayMode, bool> StartGameRequested;
        public event Action<string, bool> JoinGameRequested;
        public event Action HostedGamesRequested;
        public event Action<List<string>> HostedGamesProvided;
        public event Action StopHostedGamesUpdateRequested;
        public event Action<ExternalLinkType> ExternalLinkRequested;
        public event Action GameInfoRequested;
        /// <summary>
        /// The three strings are build, datacenter and alias, in ProvideGameInfo's order.
        /// </summary>
        public event Action<string, string, string> GameInfoProvided;

        public void StartGame(PlayMode mode, bool spectator = false) => StartGameRequested?.Invoke(mode, spectator);

        public void JoinGame(string gameId, bool spectator) => JoinGameRequested?.Invoke(gameId, spectator);

        public void RequestHostedGames() => HostedGamesRequested?.Invoke();

        public void ProvideHostedGames(List<string> games) => HostedGamesProvided?.Invoke(games);

        public void StopHostedGamesUpdate() => StopHostedGamesUpdateRequested?.Invoke();

        public void RequestExternalLink(ExternalLinkType externalLinkType) => ExternalLinkRequested?.Invoke(externalLinkType);

        public void RequestGameInfo() => GameInfoRequested?.Invoke();

        /// <summary>
        /// Stays null until the VFXManager property is first read. From then on it is built from
        /// World through ??= and the same instance is returned for the bridge's lifetime.
        /// </summary>
        private Ixtarex.Engine.UI.VFX.VFXManager _vfxManager;

        /// <summary>Makes the menus' 3D effects (the chest holder of the chest info) in the bridge's world.</summary>
        public Ixtarex.Engine.UI.VFX.VFXManager VFXManager => _vfxManager ??= new Ixtarex.Engine.UI.VFX.VFXManager(World);

        public void ProvideGameInfo(string build, string datacenter, string alias) => GameInfoProvided?.Invoke(build, datacenter, alias);
        #endregion
    }
}
