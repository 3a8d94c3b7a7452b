/*
 * Binds a string property to a StringControl. Update writes the property into the control without
 * a write-back, and typed text flows back to the property through Changed. A click positions the
 * control under the row and shows it. Resize uses the same half-of-78% stage-width layout as the
 * other rows.
 */
using System;
using System.Runtime.CompilerServices;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Casper.Text;

namespace Ixtarex.Casper.Reflection.Controls
{
    class StringControlButton : ControlButton
    {
        private readonly StringControl _control;
        private readonly ReflectionData.PropertyItem _propertyItem;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update()
        {
            // StringControl.Value raises no Changed event, so this never writes back to the
            // property.
            _control.Value = _propertyItem.Value;
        }

        public object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _propertyItem.Value = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnAddedToStage(object sender, EventArgs e)
        {
            base.OnAddedToStage(sender, e);
            Update();
            _control.Changed += ChangeValue;
            Clicked += SetValue;
            Stage.ReflectionControlResized += Resize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnRemovedFromStage(object sender, EventArgs e)
        {
            base.OnRemovedFromStage(sender, e);
            _control.Changed -= ChangeValue;
            Clicked -= SetValue;
            Stage.ReflectionControlResized -= Resize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Resize()
        {
            base.Resize();
            if (Stage == null)
                return;
            // At stage width 800, w is 624, the control is 312 wide, and the label is capped at
            // 302, or at its text width if that is smaller.
            var w = Stage.Width * 0.78f;
            _control.Width = w * 0.5f;
            _control.Height = height;
            _control.X = label.Right - _control.Width;
            label.MaxWidth = Math.Min(label.TextWidth, w - _control.Width - 10);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetValue(object sender, TouchEventArgs touchevent)
        {
            // Shifts the control 5 units right of its current X and places it 10 units below the
            // row.
            _control.X = _control.X + 5;
            _control.Y = height + 10;
            _control.Visible = true;
            // Hands the touch target to the control's InnerTouchCatcher, and then installs
            // StopPropagation as the touch's Begin callback.
            _control.InnerTouchCatcher.Value = touchevent.Target;
            touchevent.Begin = StopPropagation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChangeValue(StringControl sender, string s)
        {
            // Every typed edit is stored in the property immediately.
            _propertyItem.Value = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StopPropagation(object sender, TouchEventArgs e)
        {
            e.Begin = null;
        }
    }
}
