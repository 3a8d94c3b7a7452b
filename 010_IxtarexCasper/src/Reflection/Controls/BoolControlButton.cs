/*
 * Binds a bool property to a BoolControl. Update pushes the property value into the control, and
 * the control's Changed event writes values back to the property. A click on the row sets the
 * control to the inverse of the property, and that value travels the same route back. Resize
 * places the control on the right half of the row.
 */
using System;
using System.Runtime.CompilerServices;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Casper.Text;

namespace Ixtarex.Casper.Reflection.Controls
{
    internal class BoolControlButton : ControlButton
    {
        private readonly BoolControl _control;
        private readonly ReflectionData.PropertyItem _propertyItem;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update()
        {
            // Once Changed is wired, this also writes the same value back to the property, because
            // BoolControl.Value always raises Changed.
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
            // Update runs before the Changed subscription, so the first sync on arrival does not
            // write back.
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
            // The control takes half of 78% of the stage width and is right-aligned to the label,
            // which keeps a 10-unit gap. At stage width 1000, w is 780, the control is 390 wide
            // and the label is capped at 380.
            var w = Stage.Width * 0.78f;
            _control.Width = w * 0.5f;
            _control.Height = height;
            _control.X = label.Right - _control.Width;
            label.MaxWidth = Math.Min(label.TextWidth, w - _control.Width - 10);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetValue(object sender, TouchEventArgs e)
        {
            // The unboxing cast assumes the property holds a bool.
            _control.Value = !(bool)_propertyItem.Value;
            // Installs StopPropagation as the event's Begin callback; when called, it clears Begin
            // again.
            e.Begin = StopPropagation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChangeValue(BoolControl boolControl, bool value)
        {
            _propertyItem.Value = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StopPropagation(object sender, TouchEventArgs e)
        {
            e.Begin = null;
        }
    }
}
