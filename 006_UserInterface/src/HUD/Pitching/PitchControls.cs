/*
 * Gathers the pitching HUD into one MovieClip. It holds the position selector, pitch button,
 * button animation, pitch bar, stamina bar and two batting stat panels as public fields, and takes
 * a PitchControlsData through SetData. Its private handlers have the same signatures as the child
 * controls' events: button press, next and previous pitch, sub-menu, and position updated and set.
 * Five public pitch methods pair by name with five public events. AddListeners and RemoveListeners
 * are the paired setup and teardown of the handler wiring.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Game;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Casper;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Localization;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Utils;
using Ixtarex.Casper.UI;
using UserInterface.HUD.Batting;

namespace UserInterface.HUD.Pitching
{
    public partial class PitchControls : MovieClip, IFastAccess
    {
        /// <summary>
        /// Parameterless delegate for SubMenuOpened; it has the same shape as
        /// PitchButton.OpenSubMenuDelegate, so the sub-menu notice carries no data.
        /// </summary>
        public delegate void SubMenuOpenedDelegate();
        public PitchPositionSelector pitchPositionSelector;
        public PitchButton pitchButton;
        public PitchButtonAnimation pitchButtonAnimation;
        public PitchBar pitchBar;
        /// <summary>
        /// StaminaBar.SetData also takes PitchControlsData, so one data object can feed both this
        /// class and the bar.
        /// </summary>
        public StaminaBar staminaBar;
        public MovieClip listMask;
        public BattingAthleteStats battingAthleteStats;
        public BattingPitcherStats battingPitcherStats;
        /// <summary>
        /// Same PitchControlsState type that PitchButton.SetState accepts.
        /// </summary>
        private PitchControlsState currentState;
        private bool isLocked;
        /// <summary>
        /// An instance field rather than a const, so each PitchControls holds its own copy; it is 0
        /// until assigned.
        /// </summary>
        private uint PITCH_BAR_DELAY_TIME;
        /// <summary>
        /// Static, so one map is shared by all PitchControls instances.
        /// </summary>
        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        /// <summary>
        /// Like the other pitch methods and handlers here, it takes isUserTriggered, which says
        /// whether the change came from the user.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangePitchSelection(PitchData pitchData, bool isUserTriggered)
        {
        }

        /// <summary>
        /// Takes both a Coord and a Vector2; PitchPositionSelector_PitchPositionUpdated has the
        /// same three parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdatePitchPosition(Coord coord, Vector2 coordFloat, bool isUserTriggered)
        {
        }

        /// <summary>
        /// Same parameters as PitchPositionSelector_PitchPositionSet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPitchPosition(Coord coord, bool isUserTriggered)
        {
        }

        /// <summary>
        /// Receives pitch data and a position together; ChangePitchSelection and SetPitchPosition
        /// receive these two values separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitiatePitch(PitchData pitchData, Coord coord, bool isUserTriggered)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ThrowPitch(PitchThrowResult pitchThrowResult, bool isUserTriggered)
        {
        }
        /// <summary>
        /// Public events: outside code can only attach or detach handlers, and only PitchControls
        /// can raise them.
        /// </summary>
        public event PitchSelectionChangeDelegate PitchSelectionChanged;
        public event PitchPositionUpdatedDelegate PitchPositionUpdated;
        public event PitchPositionSetDelegate PitchPositionSet;
        public event PitchInitiatedDelegate PitchInitiated;
        public event PitchThrownDelegate PitchThrown;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PitchControls()
        {
        }
        /// <summary>
        /// PitchControlsData is the same type that StaminaBar.SetData takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData(PitchControlsData data)
        {
        }
        ///Throws the ball with a tween
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ThrowBall(bool isUserTriggered)
        {
        }

        //Reset
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {
        }

        ///Show
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Show()
        {
        }

        //Hide
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Hide(bool holdFatigue = false)
        {
        }
        /// <summary>
        /// Takes no size arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Resize()
        {
        }

        //Lock
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Lock(bool value)
        {
        }

        /// <summary>
        /// Pairs by name with the SubMenuOpened event declared below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OpenSubMenu()
        {
        }

        //Get sub menu opened delegate
        public event SubMenuOpenedDelegate SubMenuOpened;
        /// <summary>
        /// Takes no isUserTriggered argument, unlike the button-press handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ForceButtonPress()
        {
        }

        //Timer callback to hide the pitch bar
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HidePitchBar(ProgressTimer timer, object param)
        {
        }

        /// <summary>
        /// Counterpart of RemoveListeners.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddListeners()
        {
        }

        //Touch event for the pitch selector (changes the pitch showing)
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PitchSelector_ChangePitchPrev()
        {
        }

        /// <summary>
        /// Parameterless, matching PitchButton.PitchChangedNextDelegate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PitchSelector_ChangePitchNext()
        {
        }

        /// <summary>
        /// Same parameter list as the public UpdatePitchPosition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PitchPositionSelector_PitchPositionUpdated(Coord coord, Vector2 coordFloat,
            bool isUserTriggered)
        {
			
        }

        /// <summary>
        /// Same parameter list as the public SetPitchPosition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PitchPositionSelector_PitchPositionSet(Coord coord, bool isUserTriggered)
        {
        }

        /// <summary>
        /// Matches PitchButton.ButtonPressedDelegate, including the isUserTriggered flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PitchButton_ButtonPressed(bool isUserTriggered)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveListeners()
        {
        }

        /// <summary>
        /// Matches PitchButton.OpenSubMenuDelegate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PitchButton_OpenSubMenu()
        {
        }

        /// <summary>
        /// Takes an int index plus the user flag, unlike the next and previous handlers, which
        /// carry no data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PitchSelector_PitchChanged(int index, bool isUserTriggered)
        {
        }

        /// <summary>
        /// Explicit interface member, callable only through an IFastAccess reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
