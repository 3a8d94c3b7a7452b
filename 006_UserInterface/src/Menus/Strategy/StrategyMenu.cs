/*
 * Declares the strategy menu as a MenuPlus subclass that ties together the defensive layout,
 * batting order and pitcher order lists, two bench scroll containers with their bench lists, an
 * athlete comparer, strategy options and two swap buttons. The current MenuSection, the left and
 * right selected indices with their force-update flags, and a count of faded athletes are the
 * state its handlers share. Lifecycle overrides cover show, hide, resize, language and listener
 * setup. Private handlers react to section changes, bench and multiple selection, swaps, fades and
 * touch taps.
 */
using DB;
using Ixtarex.Casper;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine;
using Ixtarex.Engine.Animation;
using Ixtarex.Engine.Assets.Sounds;
using Ixtarex.Engine.UI;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Filters;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.UI.Input;
using Ixtarex.Sports.Baseball;
using Ixtarex.Sports.Common.Protocol;
using Ixtarex.Sports.Framework.Locale;
using SharedComponents.Localization;
using SharedComponents.UserInterface.Control;
using System;
using System.Runtime.CompilerServices;
using UserInterface.Controls;
using UserInterface.Core;
using UserInterface.Core.Navigation;
using UserInterface.Menus.Shared;
using UserInterface.Menus.Shared.Rooms;

namespace UserInterface.Menus.Strategy
{
    public class StrategyMenu : MenuPlus
    {
        /// <summary>
        /// Public fields start as null and can be written from outside. The readonly private fields
        /// below, by contrast, can only be set in an initializer or the constructor.
        /// </summary>
        public MovieClip defensiveContainer = null;
        public MovieClip topLeftContainer = null;
        public MovieClip battingContainer = null;
        public MovieClip pitcherContainer = null;

        public BackButton btnBack = null;

        public MovieClip athleteLeftLoader = null;
        public MovieClip athleteRightLoader = null;

        public AthleteComparerBig athleteComparer = null;
        public AthleteStrategyOptions strategyOptions = null;

        /// <summary>
        /// Same text as HIDE_START in MenuAnimator, "hide_start".
        /// </summary>
        private const string HIDE_START_FRAME = "hide_start";

        /// <summary>
        /// Readonly fixes these references once construction finishes, though the objects they
        /// refer to can still change state.
        /// </summary>
        private readonly MovieClip _buttonsBackground;
        private readonly MovieClip _slantsLeftBackground;

        private readonly MenuTitle _menuTitle;
        private readonly MenuTitle _benchTitle;
        private readonly MenuSubtitle _menuSubtitle;

        private readonly GenericAudioButton _btnSwapLayout;
        private readonly GenericAudioButton _btnSwapOrder;

        private readonly AthleteListDefensiveLayout _defensiveLayoutList;
        private readonly AthleteListBig _battingOrderList;
        private readonly PitcherOrderList _pitcherOrderList;

        private readonly BenchScrollContainer _battingBenchListContainer;
        private readonly BenchScrollContainer _pitcherBenchListContainer;
        private readonly BenchAthleteList _battersBenchList;
        private readonly BenchAthleteList _pitchersBenchList;

        /// <summary>
        /// SwitchSection takes both a current and a new section, and ChangeOption and
        /// StrategyOptions_SectionChanged each receive a MenuSection.
        /// </summary>
        private MenuSection currentState;

        /// <summary>
        /// Left and right are tracked separately. AthleteList_MultipleSelectionChanged delivers
        /// both at once, and UpdateComparer takes one index per side.
        /// </summary>
        private int selectedAthleteIndexLeft;
        private int selectedAthleteIndexRight;
        /// <summary>
        /// One force flag per side. UpdateLineUpComparer and UpdateComparer each take a force
        /// boolean as well.
        /// </summary>
        private bool forceUpdateLeft;
        private bool forceUpdateRight;
        /// <summary>
        /// Starts at zero for each new menu. Fade steps come in per-athlete and comparer pairs,
        /// such as OnAthleteFadedOut and OnAthleteComparerFadedOut.
        /// </summary>
        private int _fadedAthletesCount = 0;

        private float _titleWidth;
        private float _subtitleWidth;

        /// <summary>
        /// Starts true for each new instance, while m_scrollPaneStep starts at -1f and
        /// benchSelected at false.
        /// </summary>
        private bool m_firstShow = true;
        private float m_scrollPaneStep = -1f;

        private bool benchSelected = false;

        /// <summary>
        /// Every method of this class carries NoInlining, which stops the runtime from inlining it,
        /// so each one keeps its own stack frame and appears by name in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StrategyMenu()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetLanguage()
        {
        }

        /// <summary>
        /// Receives both the new size and the change in each dimension, so elements can be moved by
        /// the difference without storing the old size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
        }

        /// <summary>
        /// previousMenu defaults to null, so Show can be called without naming a source menu.
        /// ShowComplete takes the same Type with no default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Show(Type previousMenu = null)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ShowComplete(Type previousMenu)
        {
        }

        /// <summary>
        /// nextMenu likewise defaults to null, while HideComplete requires it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Hide(Type nextMenu = null)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void HideComplete(Type nextMenu)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void AddListeners()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void RemoveListeners()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetUpButtonsActions()
        {
        }

        /// <summary>
        /// Button handlers take a single object argument, the same shape as GoBack, PressLeft and
        /// the swap handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckForSwapButton(object obj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChangeSpecificButton(object obj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChangeSpecificButtonSpareBenchUp(object obj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChangeSpecificButtonSpareBenchDown(object obj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateDefensiveLayoutList()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateBattingOrderList()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateBattingBenchList()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateStartingPitchersList()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdatePitchersBenchList()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetTitleSize(MenuSection state)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetTitle(MenuSection currentSection)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StrategyOptions_SectionChanged(MenuSection section)
        {
        }

        /// <summary>
        /// Bench handlers receive a single index. Batters and pitchers each have their own handler,
        /// matching the separate _battersBenchList and _pitchersBenchList fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AthleteList_BenchSelectionChanged(int index)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AthleteList_BattersBenchSelected(int index)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AthleteList_PitchersBenchSelected(int index)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AthleteList_MultipleSelectionChanged(int indexLeft, int indexRight)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateLineUpComparer(bool forceUpdate)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PressLeft(object obj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChangeOption(MenuSection newState)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SwapAthletesOrder(object obj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TrackRisingStar(Athlete.ID athleteId1, Athlete.ID athleteId2)
        {
        }

        /// <summary>
        /// Takes no arguments, so any input it uses comes from fields such as the selected indices
        /// and benchSelected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SwapFromBench()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateAthletesOrderWitoutSwap()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateAthletesOrder()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SwapAthletesLayout(object obj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateAthletesLayout()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HideOtherOptions(MenuSection state)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FadeOutAthletes()
        {
        }

        /// <summary>
        /// Per-athlete fade steps take a Tween and an object. The OnAthlete...Faded callbacks take
        /// a MovieClip, the same shape as MenuAnimator's CompleteAnimation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FadeOutAthlete(Tween tween, object o)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FadeOutAthleteComparer(Tween tween, object o)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAthleteComparerFadedOut(MovieClip clip)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAthleteFadedOut(MovieClip clip)
        {
        }

        /// <summary>
        /// Driven by a ProgressTimer rather than a Tween, unlike the per-athlete fade-in steps
        /// below it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FadeInAthletes(ProgressTimer timer, object o)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FadeInAthlete(Tween tween, object o)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FadeInAthleteComparer(Tween tween, object o)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAthleteComparerFadedIn(MovieClip clip)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAthleteFadedIn(MovieClip clip)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdatePositionLineUpModelsComparer()
        {
        }

        /// <summary>
        /// Takes the comparer as AthleteComparerBase, the same base type UpdateComparer accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SwapModelsComparer(AthleteComparerBase athleteComparer, Vector2 positionLeft, Vector2 positionRight)
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowPerksMenu(Athlete.ID athleteId)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GoBack(object obj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SwitchSection(MenuSection currentState, MenuSection newState)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void enableFunctionality(MenuSection menuSection)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetupControllerInput(MenuSection menuSection)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetComparerLabels(bool pitchersLabels)
        {
        }

        /// <summary>
        /// Each side has its own index, position and IAthletesCollection, so the two sides can draw
        /// from different collections. forceUpdateAll applies to both sides at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateComparer(AthleteComparerBase athleteComparer, int indexLeft, Vector2 positionLeft, int indexRight, Vector2 positionRight, IAthletesCollection athletesCollectionLeft, IAthletesCollection athletesCollectionRight, bool forceUpdateAll)
        {
        }

        /// <summary>
        /// Layout and order swapping are enabled independently, one method per GenericAudioButton
        /// field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EnableSwapButtonLayout(bool enable)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EnableSwapButtonOrder(bool enable)
        {
        }

        /// <summary>
        /// Has the (sender, TouchEventArgs) shape of a touch event handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StrategyMenu_TouchTap(object sender, TouchEventArgs touchEvent)
        {
        }
    }
}
