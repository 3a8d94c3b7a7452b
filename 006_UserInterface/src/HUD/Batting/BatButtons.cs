/*
 * Declares the batting button panel as a MovieClip whose child clips reach its fields through path
 * strings in Variable attributes, alongside private state for locking, pressing, key input, touch
 * tracking and batter movement. Each outward notification is a public event declared beside a
 * public method of matching name, such as BatConfirmed with ConfirmBat and StealPressed with
 * PressSteal. Every event uses a delegate type nested in this class. Private touch, hold and frame
 * handlers share event-handler signatures, with AddListeners and RemoveListeners as a pair beside
 * them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using static UserInterface.GameBridgeComponent;

namespace UserInterface.HUD.Batting
{
    [Aspect]
    public class BatButtons : MovieClip, IFastAccess
    {
        /// <summary>
        /// Static, so a single map is shared by all BatButtons instances; with no initializer it
        /// holds null until assigned.
        /// </summary>
        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        private const int DRAG_AREA_VERTICAL_SAFE_DISTANCE = 30;

        /// <summary>
        /// Each Variable attribute pairs the field below it with a child path string; all seven in
        /// this class pass true as the first argument.
        /// </summary>
        [Variable(true, "hit_press")]
        public MovieClip hitPress;

        [Variable(true, "bunt_press")]
        public MovieClip buntPress;

        /// <summary>
        /// This path and the next go through a buntPad segment, unlike the other five, and no field
        /// here holds buntPad itself.
        /// </summary>
        [Variable(true, "buntPad.bunt_label")]
        public MovieClip buntLabel;

        [Variable(true, "buntPad.hit_label")]
        public MovieClip hitLabel;

        [Variable(true, "touch_pad")]
        public MovieClip touchPad;

        [Variable(true, "drag_area")]
        public MovieClip dragArea;

        [Variable(true, "thumb_tip")]
        public MovieClip thumbTip;

        private float _battingModifier;

        private float _battingKeySpeed;

        private bool isLocked;

        private bool isPressed;

        private bool keyPressed;

        /// <summary>
        /// The id is private and TouchID below has only a setter, so outside code can store an id
        /// but not read it back, while CheckForTouchID is a public field open to both.
        /// </summary>
        private int touchID;

        public bool CheckForTouchID;

        private bool isMoving;

        private float moveAmount;

        /// <summary>
        /// The initializer runs before the constructor body, so each new instance holds 0.5 when
        /// the constructor starts.
        /// </summary>
        private float currentPosition = 0.5f;

        /// <summary>
        /// Readonly without initializers, so both half sizes can be set only in the constructor,
        /// stay 0 if it does not set them, and never change afterwards.
        /// </summary>
        private readonly float halfDragAreaWidth;

        private readonly float halfDragAreaHeight;
        /// <summary>
        /// Its delegate is BatButtons.BatConfirmedDelegate, a type distinct from the same-named one
        /// in BatControls even though the signatures match, so an instance of one cannot be
        /// assigned to the other.
        /// </summary>
        public event BatConfirmedDelegate BatConfirmed;

        /// <summary>
        /// Every method, constructor and setter in this class carries NoInlining, so the JIT keeps
        /// each as its own call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BatButtons()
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
        public event BatterPositionSetDelegate BatterPositionSet;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBatterPosition(Vector2 screenPosition, bool initial)
        {
        }
        /// <summary>
        /// Unlike the other batter position events, this one carries no position argument.
        /// </summary>
        public event BatterPositionHiddenDelegate BatterPositionHidden;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HideBatterPosition()
        {
        }
        public event BatterPositionChangeDelegate BatterPositionChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeBatterPosition(float position)
        {
        }
        public event StealPressedDelegate StealPressed;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PressSteal()
        {
        }
        public event BatterPositionChangeEndDelegate BatterPositionChangeEnd;

        /// <summary>
        /// Takes no position, so the float that BatterPositionChangeEnd handlers expect cannot come
        /// from a parameter of this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EndChangingBatterPosition()
        {
        }
        /// <summary>
        /// Write-only, as is BattingKeySpeed below: with no getter, callers cannot read the value
        /// back through the property.
        /// </summary>
        public float BattingModifier
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float BattingKeySpeed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public int TouchID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {
        }

        /// <summary>
        /// forceReset has no default, so a call with no arguments always resolves to the
        /// parameterless overload above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset(bool forceReset)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Lock(bool value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Swing()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PressLeft()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PressRight()
        {
        }

        /// <summary>
        /// The Advice attribute names HelperAspects and one of its members; ResetControlPosition
        /// below uses the same form with RepositionToCenter and two numeric arguments.
        /// </summary>
        [Advice(typeof(HelperAspects), "AcceptButtonAspect")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ControllerMove(InputEvent inputEvent)
        {
        }

        [Advice(typeof(HelperAspects), "RepositionToCenter", -96f, 0f)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetControlPosition()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Release()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BuntBegin()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BuntEnd()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetLabels()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddListeners()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TapBattingControls_HoldEnd(object sender, TouchEventArgs touchEvent)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveListeners()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnEnterFrame(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TouchPad_TouchBegin(object sender, TouchEventArgs touchEvent)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TouchPad_TouchMove(object sender, TouchEventArgs touchEvent)
        {
        }

        /// <summary>
        /// Both parameters default to null, so the method can also be called with no arguments, in
        /// which case sender and touchEvent are both null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TouchPad_TouchEnd(object sender = null, TouchEventArgs touchEvent = null)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TapBattingControls_HoldBegin(object sender, TouchEventArgs touchEvent)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TapBattingControls_TouchBegin(object sender, TouchEventArgs touchEvent)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartMoveBatter(float amount)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MovingBatter()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PressStealButton()
        {
        }

        public delegate void BatConfirmedDelegate(BatType batType);

        public delegate void BatterPositionChangeBeginDelegate(float position);

        public delegate void BatterPositionChangeDelegate(float position);

        public delegate void BatterPositionChangeEndDelegate(float position);

        public delegate void BatterPositionHiddenDelegate();

        public delegate void BatterPositionSetDelegate(float position);

        /// <summary>
        /// Explicit interface implementation: it is reachable only through an IFastAccess
        /// reference, not as a public member of BatButtons.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }

        public delegate void StealPressedDelegate();
    }
}
