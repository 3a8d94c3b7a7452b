/*
 * Shows one reflected bool property as a labelled row, with a BoolControl toggle below the name.
 * The toggle's value is written back to the property either at once or only when the row itself is
 * tapped. While the toggle and the property disagree, the row is marked Selected, which
 * ControlButton shows as a tinted border. Taps on the toggle are stopped from propagating, so they
 * do not also commit through the row's own handler. All handlers are attached only while the row
 * is on stage.
 */
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Text;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;

namespace Ixtarex.Casper.Reflection.Controls
{
    internal class BoolControlButton : ControlButton
    {
        private readonly BoolControl _control;
        private readonly ReflectionData.PropertyItem _propertyItem;
        /// <summary>
        /// When true, toggling only stages a value, and a tap on the row commits it.
        /// </summary>
        private readonly bool _waitForConfirmation;
        
        public BoolControlButton(ReflectionData.PropertyItem propertyItem, bool waitForConfirmation = true, float width = 200.0f, int fontSize= 20) : base(fontSize)
        {
            _waitForConfirmation = waitForConfirmation;
            _propertyItem = propertyItem;
            
            _control = new BoolControl(fontSize);
            // At this point height still holds the base row height, so the toggle gets that height
            // and the row then grows to twice it: 40 + 40 = 80.
            _control.Height = height;
            // This assigns the field directly, so no Resize runs until the row is added to stage,
            // where ControlButton.OnAddedToStage calls it.
            this.width = width;
            height += _control.Height;
            // Inserting at the label's index places the toggle above the background but below the
            // label and the border.
            AddChildAt(_control, GetChildIndex(label));
            // Children must receive mouse input, or the toggle could not be tapped.
            MouseChildren = true;
            
            Label = propertyItem.Name;
            
            // Starts the toggle from the property's current value.
            Update();
        }

        public void Update()
        {
            if(_control.Value != Value) _control.Value = Value;
        }

        public object Value
        {
            get
            {
                return _propertyItem.Value;
            }
            set
            {
                // Writes straight through reflection to the bound instance.
                _propertyItem.Value = value;
            }
        }

        protected override void OnAddedToStage(object sender, System.EventArgs e)
        {
            base.OnAddedToStage(sender, e);

            _control.Changed += ChangeValue;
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
            label.Width = width - label.X * 2.0f;

            _control.X = width - _control.Width;
            // The toggle spans the full width at X 0 and sits in the bottom strip; with a height
            // of 80 and a toggle height of 40, its Y is 40.
            _control.Y = height - _control.Height;
        }

        private void SetValue(object sender, TouchEventArgs e)
        {
            Value = _control.Value;
            // After committing, Selected clears when the property reads back the value just
            // written.
            Selected = !_control.Value.Equals(Value);
        }

        private void ChangeValue(BoolControl boolControl, bool value)
        {
            // Without confirmation the property follows each toggle at once, so the comparison
            // below leaves the row unselected.
            if (!_waitForConfirmation)  Value = _control.Value;
            Selected = !_control.Value.Equals(Value);
        }

        private void StopPropagation(object sender, TouchEventArgs e)
        {
            e.StopPropaggation();
        }
    }

}
