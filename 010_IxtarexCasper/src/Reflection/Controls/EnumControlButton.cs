/*
 * Binds an enum property to an EnumControl. Update copies the property into the control, and a
 * click opens the list. When the list's scroll ends, its current Value is written back to the
 * property. Resize keeps the list on the right half of the row, beside the label.
 */
using System;
using System.Runtime.CompilerServices;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Text;

namespace Ixtarex.Casper.Reflection.Controls
{
    class EnumControlButton : ControlButton
    {
        private readonly EnumControl _control;
        private readonly ReflectionData.PropertyItem _propertyItem;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update()
        {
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
            // The control shows the property's value before any ScrollEnded handler is attached.
            Update();
            _control.ScrollEnded += ChangeValue;
            Clicked += SetValue;
            Stage.ReflectionControlResized += Resize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnRemovedFromStage(object sender, EventArgs e)
        {
            base.OnRemovedFromStage(sender, e);
            _control.ScrollEnded -= ChangeValue;
            Clicked -= SetValue;
            Stage.ReflectionControlResized -= Resize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Resize()
        {
            base.Resize();
            if (Stage == null)
                return;
            // Same layout as the other rows: at stage width 1000, the list is 390 wide and the
            // label is capped at 380.
            var w = Stage.Width * 0.78f;
            _control.Width = w * 0.5f;
            _control.Height = height;
            _control.X = label.Right - _control.Width;
            label.MaxWidth = Math.Min(label.TextWidth, w - _control.Width - 10);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetValue(object sender, TouchEventArgs touchevent)
        {
            // Moves the list right by half its width from its current X and down to the stage
            // height, then refreshes it with animation and shows it.
            _control.X = _control.X + _control.Width * 0.5f;
            _control.Y = Stage.Height;
            _control.Refresh(true);
            _control.Visible = true;
            // Hands the touch target to the list's InnerTouchCatcher.
            _control.InnerTouchCatcher.Value = touchevent.Target;
            touchevent.Begin = StopPropagation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChangeValue(ScrollPane scrollPane)
        {
            _propertyItem.Value = _control.Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StopPropagation(object sender, TouchEventArgs e)
        {
            // When invoked, clears both the End and the Begin callbacks of the touch event.
            e.End = e.Begin = null;
        }
    }
}
