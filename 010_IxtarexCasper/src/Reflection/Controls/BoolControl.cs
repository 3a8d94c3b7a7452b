/*
 * ON/OFF toggle drawn as a light fill with a centred label showing the state. A click flips
 * Selected through ToggleSelected, while assigning Value raises Changed with the new bool and then
 * updates the label. The stored width and height are reapplied whenever the stage raises
 * ReflectionControlResized.
 */
using System;
using System.Runtime.CompilerServices;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Text;

namespace Ixtarex.Casper.Reflection.Controls
{
    class BoolControl : Button
    {
        public delegate void ChangedHandler(BoolControl sender, bool value);
        public event ChangedHandler Changed;

        private readonly MovieClip _background;
        private readonly TextBox _label;

        /// <summary>
        /// Last assigned size, kept so that Resize can reapply it.
        /// </summary>
        private float _width;
        private float _height;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BoolControl(int fontSize)
        {
            TriggerChanged = true;

            _label = new TextBox
            {
                Text = "OFF",
                Font = "BookBerwick",
                Color = 0x328FD0,
                Size = fontSize,
                HorizontalAlignment = HorizontalAlignment.Center
            };

            _background = new MovieClip();
            _background.AddChild(new Fill(0xE4EBF1, 100));
            _background.AddChild(_label);
            AddChild(_background);
        }

        public override float Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _background.Width = value;
                _width = value;
            }
        }

        public override float Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _background.Height = value;
                _height = value;
            }
        }

        public override string State
        {
            // Only "On" in any letter case shows ON; every other string, null included, shows OFF.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _label.Text = string.Equals(value, "On", StringComparison.OrdinalIgnoreCase) ? "ON" : "OFF";
        }

        public object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The unboxing cast throws InvalidCastException unless the value is a boxed bool.
                var newValue = (bool)value;
                // Changed fires before the label updates, and it fires even when the value is
                // unchanged.
                Changed?.Invoke(this, newValue);
                State = newValue ? "ON" : "OFF";
            }
        }

        public override bool Selected
        {
            // Maps true to ON and false to OFF before handing the state to SetState.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => SetState(value ? "ON" : "OFF", false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnAddedToStage(object sender, EventArgs e)
        {
            base.OnAddedToStage(sender, e);
            Resize();
            // Subscribed on arrival and unsubscribed on removal, so the handlers stay paired with
            // each stage visit.
            Clicked += ToggleSelected;
            Stage.ReflectionControlResized += Resize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnRemovedFromStage(object sender, EventArgs e)
        {
            base.OnRemovedFromStage(sender, e);
            Clicked -= ToggleSelected;
            Stage.ReflectionControlResized -= Resize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToggleSelected(object sender, TouchEventArgs e)
        {
            // XOR with true inverts the current Selected value.
            Selected ^= true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Resize()
        {
            // Nothing is resized while off the stage; the stored size is applied on the next
            // ReflectionControlResized or on arrival.
            if (Stage == null)
                return;
            Width = _width;
            Height = _height;
        }
    }
}
