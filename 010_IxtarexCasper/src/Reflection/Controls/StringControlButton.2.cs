/*
 * Binds a StringControl to one reflected property inside a button. The field stacks under the
 * button area, and edits either write through on Changed or wait for a tap on the button. Selected
 * is true while the field and the property disagree. Both comparisons use the static Equals, so a
 * null on either side compares without throwing.
 */
using System;
using System.Linq.Expressions;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;

namespace Ixtarex.Casper.Reflection.Controls
{
    internal class StringControlButton : ControlButton
    {
        private readonly StringControl _control;
        private readonly ReflectionData.PropertyItem _propertyItem;
        private readonly bool _waitForConfirmation;

        public StringControlButton(ReflectionData.PropertyItem propertyItem, bool waitForConfirmation = true, float width = 200, int fontSize = 20)
            : base(fontSize)
        {
            _waitForConfirmation = waitForConfirmation;

            _propertyItem = propertyItem;

            _control = new StringControl(fontSize);
            // The field takes the button's base height, and the button grows by the same amount,
            // so the field ends up in the lower half.
            _control.Height = height;

            this.width = width;

            height += _control.Height;

            AddChildAt(_control, GetChildIndex(label));
            MouseChildren = true;
            
            Label = propertyItem.Name;
            Update();
        }

        public void Update()
        {
            if (_control.Value != Value)
            {
                // A null property shows as empty text in the control.
                _control.Value = Value;
            }
        }

        public new object Value
        {
            get { return _propertyItem.Value; }
            set { _propertyItem.Value = value; }
        }

        protected override void OnAddedToStage(object sender, System.EventArgs e)
        {
            base.OnAddedToStage(sender, e);

            _control.Changed += ChangeValue;
            // Taps are stopped here so typing in the field does not reach SetValue and confirm.
            _control.TouchTap += StopPropagation;
            TouchTap += SetValue;
        }

        protected override void OnRemovedFromStage(object sender, System.EventArgs e)
        {
            base.OnRemovedFromStage(sender, e);

            _control.Changed -= ChangeValue;
            _control.TouchTap -= StopPropagation;
            TouchTap -= SetValue;
        }

        protected override void Resize()
        {
            ResizeState();

            _control.Width = width;

            label.Width = width - label.X * 2;

            _control.X = width - _control.Width;
            _control.Y = height - _control.Height;
        }

        private void SetValue(object sender, TouchEventArgs touchevent)
        {
            // Confirming an empty field that showed a null property writes null back into it.
            Value = _control.Value;

            // A null property shown as empty text reads back as null, so Equals(null, null) is
            // true and the button is not selected.
            Selected = !Equals(_control.Value, Value);
        }

        /// <summary>
        /// The passed text is ignored, and reading Value from the control keeps the null-for-empty
        /// rule.
        /// </summary>
        private void ChangeValue(StringControl sender, string s)
        {
            if (!_waitForConfirmation)
            {
                // With confirmation off, each text input writes straight to the property.
                Value = _control.Value;
            }

            Selected = !Equals(_control.Value, Value);
        }

        private void StopPropagation(object sender, TouchEventArgs e)
        {
            e.StopPropaggation();
        }
    }
} // Ixtarex.Casper.Reflection.Controls
