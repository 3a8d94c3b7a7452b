/*
 * A touch-driven action button that turns a drag starting on it into a direction. A touch on the
 * button or the stage starts a press, subscribes to the stage's move and end events, and raises
 * ButtonPressed. Moves with the same touch id are clamped to a 50-unit radius, scaled to at most
 * unit length and reported through ButtonMoved once the accumulated distance reaches
 * MovementThreshold. The matching release unsubscribes and raises ButtonReleased. ShowDirection
 * and HideDirection fade the thumb clips in and out, and SetDirection rotates the arrow.
 */
using System;
using DBGame;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;

#pragma warning disable 0169

namespace UserInterface.Hud.Player
{
   public class DirectionalActionButton : ActionButton
   {
      public delegate void DirectionalDelegate(DirectionalActionButton sender, Vector2 value, bool moved);
      public event DirectionalDelegate ButtonPressed;
      public event DirectionalDelegate ButtonMoved;
      public event DirectionalDelegate ButtonReleased;
      
      public MovieClip thumbArrow;
      public MovieClip thumbBase;
      
      public bool DirectionVisible { get; private set; }

      public AbilityAimType AimType { get; set; }
      
      private int _touchId = -1;
      private Vector2 _touchPoint;
      private bool _pressed;
      private float _movementLength;
      private bool _moved;
      private Vector2 _movePoint;
      private readonly float _radius = 50;
      
      public float MovementThreshold { get; set; } = 20f;

      private const double RadiansToDegreesFactor = 180.0 / Math.PI;
      
      public DirectionalActionButton()
      {
         // Both thumb clips start hidden and fully transparent, so ShowDirection fades them in
         // from zero.
         thumbArrow.Visible = false;
         thumbBase.Visible = false;
         
         thumbArrow.Alpha = 0;
         thumbBase.Alpha = 0;
      }

      public void ShowDirection()
      {
         // The visibility flag makes repeated calls no-ops, so a running fade is not restarted.
         if (!DirectionVisible)
         {
            DirectionVisible = true;
            
            thumbArrow.Visible = true;
            Ixtarex.Casper.Animation.Tween.To(thumbArrow, 500, new Ixtarex.Casper.Animation.Tween.Args
            {
               Alpha = 1
            }, this);

            thumbBase.Visible = true;
            Ixtarex.Casper.Animation.Tween.To(thumbBase, 500, new Ixtarex.Casper.Animation.Tween.Args
            {
               Alpha = 1
            }, this);
         }
      }

      public void HideDirection()
      {
         if (DirectionVisible)
         {
            DirectionVisible = false;
            
            Ixtarex.Casper.Animation.Tween.To(thumbArrow, 200, new Ixtarex.Casper.Animation.Tween.Args
            {
               Alpha = 0,
               Visible = false
            }, this);

            Ixtarex.Casper.Animation.Tween.To(thumbBase, 200, new Ixtarex.Casper.Animation.Tween.Args
            {
               Alpha = 0,
               Visible = false
            }, this);
         }
      }

	  public void SetDirection(Vector2 value)
	  {
		// Atan2 yields -180 to 180 degrees, which % 360 leaves unchanged, and 90 is then added:
		// (1,0) gives 90 and (0,1) gives 180.
		thumbArrow.RotationZ =
			(float) (Math.Atan2(value.Y, value.X) * RadiansToDegreesFactor) % 360 + 90;
	  }

      protected override void OnAddedToStage(object sender, EventArgs e)
      {
         base.OnAddedToStage(sender, e);
         TouchBegin += OnDown;
      }

      protected override void OnRemovedFromStage(object sender, EventArgs e)
      {
         base.OnRemovedFromStage(sender, e);

         // Called with no event args, OnRelease skips the touch id check, so an active press is
         // ended, the stage handlers are removed and ButtonReleased fires.
         OnRelease();
         
         TouchBegin -= OnDown;
      }

      private void OnDown(object sender, TouchEventArgs e)
      {
         // The _pressed guard ignores further touches while one is held.
         if (!_pressed && (e.Target == Stage || e.Target == this))
         {
            _touchPoint.X = e.StagePos.X;
            _touchPoint.Y = e.StagePos.Y;
             
            _movementLength = 0;
            // _movementLength was just reset, so this is true only when MovementThreshold is zero
            // or negative.
            _moved = _movementLength >= MovementThreshold;
             
            // The start point is kept in local space so that move deltas can be measured against
            // it.
            _touchPoint = GlobalToLocal(_touchPoint);

            _touchId = e.TouchID;
            _pressed = true;

            ButtonPressed?.Invoke(this, Vector2.Zero, _moved);

            Stage.TouchMove += OnMove;
            Stage.TouchEnd += OnRelease;
         }
      }
      
      private void OnMove(object sender, TouchEventArgs e)
      {
         if (e != null && Visible && _pressed && e.TouchID == _touchId)
         {
            _movePoint = GlobalToLocal(e.StagePos);

            Vector2 deltaStep = _movePoint - _touchPoint;

            float deltaStepLength = deltaStep.Length;
            // For example, a delta of (60,80) has length 100 and is scaled by 0.5 to (30,40),
            // which is reported as (0.6,0.8).
            if (deltaStepLength > _radius)
            {
               deltaStep = deltaStep * (_radius / deltaStepLength);
            }
            
            if (_moved)
            {
               ButtonMoved?.Invoke(this, deltaStep / _radius, _moved);
            }
            else
            {
               // Each event adds its unclamped distance from the start point, so with a threshold
               // of 20, moves at distances 8 and then 12 report on the second one.
               _movementLength += deltaStepLength;
               _moved = _movementLength >= MovementThreshold;

               if (_moved)
               {
                  ButtonMoved?.Invoke(this, deltaStep / _radius, _moved);
               }
            }
         }
      }

      private void OnRelease(object sender = null, TouchEventArgs e = null)
      {
         if (_pressed)
         {
            // A null e comes from OnRemovedFromStage.
            if (e == null || e.TouchID == _touchId)
            {
               _pressed = false;

               Stage.TouchMove -= OnMove;
               Stage.TouchEnd -= OnRelease;

               // The third argument tells listeners whether the threshold was ever reached during
               // this press.
               ButtonReleased?.Invoke(this, Vector2.Zero, _moved);
            }
         }
      }
   }
}
