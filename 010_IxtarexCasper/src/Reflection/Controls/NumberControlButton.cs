/*
 * Binds a NumberControl to one reflected numeric property inside a button. The constructor reads
 * an InspectableRangeAttribute from the property, if one is declared, so the field enforces that
 * range. It then stacks the field under the button area and loads the current value. Edits either
 * write through on each Changed event or wait for a tap on the button, depending on
 * _waitForConfirmation, and Selected is true while the field and the property disagree.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;

namespace Ixtarex.Casper.Reflection.Controls
{
    internal class NumberControlButton : ControlButton
    {
        private readonly NumberControl _control;
        private readonly ReflectionData.PropertyItem _propertyItem;
        private readonly bool _waitForConfirmation;

        public NumberControlButton(ReflectionData.PropertyItem propertyItem, bool waitForConfirmation = true, float width = 200, int fontSize = 20)
            : base(fontSize)
        {
            _waitForConfirmation = waitForConfirmation;

            _propertyItem = propertyItem;

            // FirstOrDefault yields null when the property has no range attribute, which leaves
            // the field unbounded. A range of a different numeric type than the property makes
            // NumberControl throw here.
            _control = new NumberControl(propertyItem.PropertyInfo.PropertyType, propertyItem.PropertyInfo.GetCustomAttributes(typeof(InspectableRangeAttribute), true).FirstOrDefault() as InspectableRangeAttribute, fontSize);
            _control.Height = height;

            this.width = width;

            // The field took the base height just above, so the button doubles its height and
            // Resize places the field in the lower half.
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
            // Taps on the field are stopped, so typing into it does not confirm through SetValue.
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
            // The property takes the field's last accepted value, so rejected text is never
            // written.
            Value = _control.Value;

            Selected = !_control.Value.Equals(Value);
        }

        /// <summary>
        /// The event's own arguments are ignored, and the value is read from the control, which
        /// holds the same stored value.
        /// </summary>
        private void ChangeValue(NumberControl numberControl, object value)
        {
            if (!_waitForConfirmation)
            {
                Value = _control.Value;
            }

            // In confirmation mode this stays true after an accepted edit until the button is
            // tapped.
            Selected = !_control.Value.Equals(Value);
        }

        private void StopPropagation(object sender, TouchEventArgs e)
        {
            e.StopPropaggation();
        }
    }
} // Ixtarex.Casper.Reflection.Controls
