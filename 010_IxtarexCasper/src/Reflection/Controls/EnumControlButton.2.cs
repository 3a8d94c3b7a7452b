/*
 * Wraps an enum picker in a button that edits one reflected property. The constructor builds the
 * picker for the property's type, stacks it under the button's own area and loads the current
 * property value into it. While on stage, the picker's Started event either writes the chosen
 * value straight into the property or, when confirmation is required, leaves it pending until the
 * button itself is tapped. Selected is true whenever the picker and the property disagree.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;

namespace Ixtarex.Casper.Reflection.Controls
{
    internal class EnumControlButton : ControlButton
    {
        private readonly EnumControl _control;
        private readonly ReflectionData.PropertyItem _propertyItem;
        private readonly bool _waitForConfirmation;

        public EnumControlButton(ReflectionData.PropertyItem propertyItem, bool waitForConfirmation = true, float width = 200, int fontSize = 20)
            : base(fontSize)
        {
            _waitForConfirmation = waitForConfirmation;

            _propertyItem = propertyItem;

            _control = new EnumControl(_propertyItem.PropertyInfo.PropertyType, fontSize);
            // The picker first takes the button's base height, and then the button grows by that
            // amount. With a base height of 30 the button becomes 60, and Resize puts the picker
            // at Y 30.
            _control.Height = height;

            this.width = width;

            height += _control.Height;

            // Inserting at the label's current index keeps the label after the picker in the child
            // order.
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

            _control.Started += ChangeValue;
            // Taps on the picker stop propagating, so they do not also reach SetValue and confirm
            // the value.
            _control.TouchTap += StopPropagation;
            TouchTap += SetValue;
        }

        protected override void OnRemovedFromStage(object sender, System.EventArgs e)
        {
            base.OnRemovedFromStage(sender, e);

            // Handlers are detached on removal, matching OnAddedToStage, so repeated add and
            // remove cycles do not attach them twice.
            _control.Started -= ChangeValue;
            _control.TouchTap -= StopPropagation;
            TouchTap -= SetValue;
        }

        protected override void Resize()
        {
            ResizeState();

            _control.Width = width;

            // With a width of 200 and a label X of 10 the label gets 180, which leaves an equal
            // margin on both sides.
            label.Width = width - label.X * 2;

            _control.X = width - _control.Width;
            _control.Y = height - _control.Height;
        }

        private void SetValue(object sender, TouchEventArgs touchevent)
        {
            Value = _control.Value;

            // Value is read back through the property item, so Selected reflects what the property
            // actually holds after the write.
            Selected = !_control.Value.Equals(Value);
        }

        private void ChangeValue(Ixtarex.Casper.Interaction.ScrollPane scrollPane)
        {
            if (!_waitForConfirmation)
            {
                Value = _control.Value;
            }

            Selected = !_control.Value.Equals(Value);
        }

        private void StopPropagation(object sender, TouchEventArgs e)
        {
            e.StopPropaggation();
        }
    }
} // Ixtarex.Casper.Reflection.Controls
