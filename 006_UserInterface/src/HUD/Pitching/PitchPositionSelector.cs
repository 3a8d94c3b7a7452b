/*
 * Turns touches on a touch pad into pitch-position events, reading the angle and scale from a
 * Thumbstick child. Adding the clip to a stage subscribes the pad's DOWN event. The first touch
 * down records its id and subscribes UP and MOVE on the pad's parent, and each press, matching
 * move and release raises PitchPositionUpdated with a default Coord and a vector of the thumb
 * tip's rotation and scaleX. Removal from the stage drops these listeners and forgets any active
 * touch, while SetPitchPosition raises PitchPositionSet for a chosen Coord.
 */
using System;
using System.Runtime.CompilerServices;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine;
using Ixtarex.Aspects;
using Ixtarex.Casper.Animation;

namespace UserInterface.HUD.Pitching
{
    public partial class PitchPositionSelector : MovieClip, IFastAccess
    {
        public Thumbstick thumbstick;
        public MovieClip touchPad;
        public bool IsLocked;
        public float MovementThreshold;

        public event PitchPositionUpdatedDelegate PitchPositionUpdated;
        public event PitchPositionSetDelegate PitchPositionSet;

        /// <summary>
        /// Id of the tracked touch, or -1 when no touch is tracked; OnDown accepts a new touch only
        /// while it is -1.
        /// </summary>
        private int _touchId;
        private bool pressed;
        private bool sugestedPitchPositionsEnabled;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdatePitchPosition(Game.Coord coord, Vector2 coordFloat, bool isUserTriggered)
        {
            // Listeners get the sender, a Coord, a float vector and whether a user's touch caused
            // the call; with no subscribers, nothing is raised.
            if (PitchPositionUpdated != null)
                PitchPositionUpdated(this, coord, coordFloat, isUserTriggered);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPitchPosition(Game.Coord coord, bool isUserTriggered)
        {
            if (PitchPositionSet != null)
                PitchPositionSet(this, coord, isUserTriggered);
        }

        /// <summary>
        /// The body dereferences thumbstick and touchPad, so both must already be set when it runs.
        /// The thumbstick's interaction area becomes the touch pad's bounds measured in this clip's
        /// coordinate space.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PitchPositionSelector()
        {
            this.thumbstick.Reset();
            this.thumbstick.InteractionArea = this.touchPad.GetBounds(this);

            this.MovementThreshold = 0.2f;

            IsLocked = false;
            pressed = false;
            sugestedPitchPositionsEnabled = false;

            this._touchId = -1;

            // Pad listeners come and go with stage membership through these two handlers.
            this.AddEventListener(EventType.ADDED_TO_STAGE, this.OnAddedToStage);
            this.AddEventListener(EventType.REMOVED_FROM_STAGE, this.OnRemovedFromStage);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SavePosition()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetToSavedPosition()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Lock(Boolean value)
        {
            this.IsLocked = value;
            // Locking or unlocking notifies listeners straight away with a default Coord and a
            // zero vector, flagged as not user-triggered.
            this.UpdatePitchPosition(default(Game.Coord), default(Vector2), false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData(PitchData data)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetPosition()
        {
            // Returns the thumbstick tip to rotation 0, which also hides its arrow through
            // Thumbstick.SetRotation.
            this.thumbstick.MoveBackToStart();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EnableSuggestedPitchPositions(bool value)
        {
            this.sugestedPitchPositionsEnabled = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MovePositionUp()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MovePositionDown()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MovePositionLeft()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MovePositionRight()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AppFocusGained()
        {
        }

        #region Private

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAddedToStage(object sender, EventArgs e)
        {
            this.AddListeners();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRemovedFromStage(object sender, EventArgs e)
        {
            this.RemoveListeners();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddListeners()
        {
            this.touchPad.AddEventListener(MovieClip.EventType.DOWN, this.OnDown);
            this.AddEventListener(MovieClip.EventType.REMOVED_FROM_STAGE, this.OnRemovedFromStage);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveListeners()
        {
            // Stage UP and MOVE listeners are dropped only while a touch is active. Resetting the
            // id lets the next DOWN after the clip is added again start a new touch.
            this.touchPad.RemoveEventListener(MovieClip.EventType.DOWN, this.OnDown);
            this.RemoveEventListener(MovieClip.EventType.DOWN, this.OnDown);
            this.RemoveEventListener(MovieClip.EventType.REMOVED_FROM_STAGE, this.OnRemovedFromStage);

            if (this._touchId != -1)
            {

                if (this._stage != null)
                {
                    this._stage.RemoveEventListener(MovieClip.EventType.UP, this.OnRelease);
                    this._stage.RemoveEventListener(MovieClip.EventType.MOVE, this.OnMove);
                }

                this._touchId = -1;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDown(object sender, TouchEventArgs e)
        {
            // A second finger is ignored until the first one is released.
            if (this._touchId == -1)
            {
                this._touchId = e.touchInfo.Id;
                // UP and MOVE are heard on the pad's parent rather than on the pad, so moves and
                // lifts over the parent also reach this clip.
                this.touchPad.Parent.AddEventListener(MovieClip.EventType.UP, this.OnRelease);
                this.touchPad.Parent.AddEventListener(MovieClip.EventType.MOVE, this.OnMove);

                // The press is reported at once, before any move.
                this.SetCoordinates();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMove(object sender, TouchEventArgs e)
        {
            // Moves of other fingers are ignored.
            if (this._touchId == e.touchInfo.Id)
                this.SetCoordinates();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetCoordinates()
        {
            // The vector carries the tip's rotation in degrees, as set by Thumbstick.SetRotation,
            // and its horizontal scale; the Coord is default here. Example: a tip rotated to 90 at
            // scale 1 sends (90, 1).
            UpdatePitchPosition(default(Game.Coord), new Vector2(this.thumbstick.thumbTip.rotation, this.thumbstick.thumbTip.scaleX), true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRelease(object sender = null, TouchEventArgs e = null)
        {
            // A call without event args releases unconditionally, even when no touch is tracked,
            // and still raises an update; with event args, only the tracked finger releases.
            if (e == null || this._touchId == e.touchInfo.Id)
            {
                this._touchId = -1;
                this.touchPad.Parent.RemoveEventListener(MovieClip.EventType.UP, this.OnRelease);
                this.touchPad.Parent.RemoveEventListener(MovieClip.EventType.MOVE, this.OnMove);

                // The final reading is sent as user-triggered, like the moves before it.
                UpdatePitchPosition(default(Game.Coord), new Vector2(this.thumbstick.thumbTip.rotation, this.thumbstick.thumbTip.scaleX), true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MovePositionUp(bool isUserTriggered)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MovePositionDown(bool isUserTriggered)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MovePositionLeft(bool isUserTriggered)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MovePositionRight(bool isUserTriggered)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdatePositionUp()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdatePositionDown()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdatePositionLeft()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdatePositionRight()
        {
        }
        #endregion

        #region IFastAccess Related
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
        #endregion
    }
}
