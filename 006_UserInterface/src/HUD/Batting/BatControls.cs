/*
 * Declares the batting HUD as a MovieClip holding the batting buttons, athlete and pitcher stats
 * and the batter position indicator, bound by path strings, plus three steal buttons received
 * through Inject fields and a list of steal buttons. Its public events mirror those of BatButtons
 * with delegate types of its own, adding batting action and steal state notifications, and public
 * methods beside them share their names. Resize carries advice that pairs each injected steal
 * button field name with a second name.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Game;
using static UserInterface.GameBridgeComponent;

namespace UserInterface.HUD.Batting
{
    [Aspect]
    public partial class BatControls : MovieClip, IFastAccess
    {
        /// <summary>
        /// Static and shared by all BatControls instances, separate from the BatButtons map; null
        /// until assigned.
        /// </summary>
        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        /// <summary>
        /// The three Inject fields are the ones Resize names, by string, as the first argument of
        /// its DuplicateMovieClip advice.
        /// </summary>
        [Inject]
        public StealButton1st stealButton1stBase;

        [Inject]
        public StealButton2nd stealButton2ndBase;

        [Inject]
        public StealButton3rd stealButton3rdBase;

        /// <summary>
        /// Upper-case like a constant but a mutable static field, shared by every instance and 0
        /// until assigned.
        /// </summary>
        public static float ATHLETE_DISPLACEMENT_STEP;
        /// <summary>
        /// No initializer, so the list is null until assigned.
        /// </summary>
        private List<StealButton> stealButtons;

        [Variable(true, "BatButtons")]
        public BatButtons batButtons;

        [Variable(true, "BattingAthleteStats")]
        public BattingAthleteStats battingAthleteStats;

        [Variable(true, "BattingPitcherStats")]
        public BattingPitcherStats battingPitcherStats;

        [Variable(true, "BatterPositionIndicator")]
        public BatterPositionIndicator batterPositionIndicator;
        /// <summary>
        /// Declared with BatControls.BatConfirmedDelegate, a type separate from the BatButtons one;
        /// subscribing batButtons.BatConfirmed with a method group such as ConfirmBat converts, but
        /// a BatButtons delegate instance cannot be assigned here directly.
        /// </summary>
        public event BatConfirmedDelegate BatConfirmed;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BatControls()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ConfirmBat(BatType batType)
        {
        }
        public event BatterPositionChangeBeginDelegate BatterPositionChangeBegin;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BeginChangingBatterPosition(float position)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HideBatterPosition()
        {
        }
        public event BatterPositionChangeDelegate BatterPositionChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeBatterPosition(float position)
        {
        }
        public event BatterPositionChangeEndDelegate BatterPositionChangeEnd;

        /// <summary>
        /// Unlike the BatButtons method of the same name, this one takes the position as a
        /// parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EndChangingBatterPosition(float position)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBatterPosition(Vector2 screenPosition, bool initial)
        {
        }
        public event BattingActionUpdatedDelegate BattingActionUpdated;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateBattingAction(float position)
        {
        }
        public event BattingActionConfirmedDelegate BattingActionConfirmed;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ConfirmBattingAction()
        {
        }
        public event StealStateChangedDelegate StealStateChanged;

        /// <summary>
        /// For an argument whose static type is BatControlsData, overload resolution picks the
        /// typed overload below at compile time; an argument typed as object comes here even when
        /// it holds BatControlsData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData(object obj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData(BatControlsData data)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetStealButtonState(StealButtonState state, PlateId plateId)
        {
        }

        /// <summary>
        /// showStats defaults to true, so Show(false) is the same call as Show(false, true).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Show(bool FTUEPlaying, bool showStats = true)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Hide()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DisableStealButtons()
        {
        }
        /// <summary>
        /// The three DuplicateMovieClip advices each pair an injected field name with the same name
        /// lacking the Base suffix; UpdateUIMask comes from Display3DAspects.
        /// </summary>
        [Advice(typeof(Display3DAspects), "UpdateUIMask")]
        [Advice(typeof(MovieClipAspects), "DuplicateMovieClip", "stealButton2ndBase", "stealButton2nd")]
        [Advice(typeof(MovieClipAspects), "DuplicateMovieClip", "stealButton1stBase", "stealButton1st")]
        [Advice(typeof(MovieClipAspects), "DuplicateMovieClip", "stealButton3rdBase", "stealButton3rd")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Resize()
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Lock(bool value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetStealButtonRunnerColors(object obj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetStealButtons(List<PlateId> platesWithRunners)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PressStealButton(object obj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddStealsUpChain(PlateId plateId)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveStealsDownChain(PlateId plateId)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddListeners()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveListeners()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StealButton_TouchTap(object sender, TouchEventArgs touchEvent)
        {
        }

        /// <summary>
        /// Reachable only through an IFastAccess reference, not as a public member of BatControls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }

        public delegate void BatConfirmedDelegate(BatType batType);

        public delegate void BatterPositionChangeBeginDelegate(float position);

        public delegate void BatterPositionChangeDelegate(float position);

        public delegate void BatterPositionChangeEndDelegate(float position);

        public delegate void BattingActionConfirmedDelegate();

        public delegate void BattingActionUpdatedDelegate(float position);

        /// <summary>
        /// Its argument is a StealBaseState, not the StealButtonState that SetStealButtonState
        /// takes.
        /// </summary>
        public delegate void StealStateChangedDelegate(StealBaseState stealBaseState);
    }
}
