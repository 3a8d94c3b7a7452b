/*
 * Numeric editor made of a scroll bar whose runner carries the value text, which can also be typed
 * into. Assigning Value converts through decimal, clamps to an optional InspectableRange and
 * converts back to the target type; it then updates the label and the bar and raises Changed. Bar
 * movement feeds back into Value, and the bar listener is detached while Value moves the bar.
 * NumberControlButton binds one of these editors to a reflected property the same way the other
 * rows do.
 */
using System;
using System.Runtime.CompilerServices;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Text;

namespace Ixtarex.Casper.Reflection.Controls
{
    class NumberControl : Sprite
    {
        private readonly ScrollBar _scrollBar;
        private readonly MovieClip _background;
        private readonly TextBox _label;
        /// <summary>
        /// Numeric type that every stored value is converted to.
        /// </summary>
        private readonly Type _type;
        /// <summary>
        /// Optional bounds; when present, values are clamped to them and the bar covers Min to Max.
        /// </summary>
        private readonly InspectableRangeAttribute _range;
        private object _value;
        private float _width;
        private float _height;

        public delegate void ChangedHandler(NumberControl sender, object value);
        public event ChangedHandler Changed;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NumberControl(Type type, InspectableRangeAttribute range = null, int fontSize = 20)
        {
            _type = type;
            _range = range;
            _scrollBar = new ScrollBar();
            // Floating-point types get a continuous bar; integer types leave Continous at its
            // default.
            if (type == typeof(float) || type == typeof(double) || type == typeof(decimal))
            {
                _scrollBar.Continous = true;
            }
            _scrollBar.Fill = new Fill(0xE4EBF1, 100);
            _scrollBar.Runner = new Fill(0x328FD0, 100);
            _scrollBar.RunnerBounds = new Rectangle(-15, 0, 15, 30);
            _background = new MovieClip();
            _background.AddChild(new Fill(0xE4EBF1, 100));
            _label = new TextBox
            {
                Y = 2,
                Color = 0x983FBD,
                Size = fontSize,
                Font = "BookBerwick",
                HorizontalAlignment = HorizontalAlignment.Left
            };
            // Typed input goes through OnTextInput.
            _label.InputEnabled = true;
            _label.TextInput += OnTextInput;
            _background.AddChild(new Fill(0x328FD0, 100)
            {
                Width = 10,
                Height = 2,
                Y = 19
            });
            _background.AddChild(_label);
            // The background and label are children of the runner, so the text travels with it.
            _scrollBar.Runner.AddChild(_background);

            AddChild(_scrollBar);
        }

        public object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Equals on boxed values also compares the type, so an int 5 against a stored
                // float 5 is not equal and still gets converted.
                if (value.Equals(_value))
                    return;
                // Convert.ChangeType throws for values that have no decimal conversion, such as
                // non-numeric strings.
                var v = (decimal)Convert.ChangeType(value, typeof(decimal));

                if (_range != null)
                {
                    // With Min 0 and Max 10, an input of 12.5 becomes 10.
                    v = System.Math.Max(Convert.ToDecimal(_range.Min), System.Math.Min(Convert.ToDecimal(_range.Max), v));
                }

                // Converting a decimal to an integer type rounds to the nearest value, with ties
                // to even, so 3.6 gives 4 and 2.5 gives 2.
                _value = Convert.ChangeType(v, _type);
                _label.Text = _value.ToString();
                UpdateScrollBarValue();
                // Changed fires only when the incoming value differed from the stored one.
                Changed?.Invoke(this, _value);
            }
        }

        public override float Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The chained assignment stores the width and applies it to the bar and
                // background; Resize then reapplies all sizes.
                _scrollBar.Width = _background.Width = _width = value;
                Resize();
            }
        }

        public override float Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _scrollBar.Height = _background.Height = _height = value;
                Resize();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Resize()
        {
            _scrollBar.Width = _width;
            _scrollBar.Height = _height;
            _background.Width = _width;
            _background.Height = _height;
            // The label starts 30 units in from the runner's left.
            _label.X = 30;
            _label.Width = _width;
            _label.Height = _height - 4;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnScrollBarValueChanged(ScrollBar scrollbar)
        {
            // Without a range, the bar's own value becomes the number; with a range, it goes
            // through Math.Lerp between Min and Max before Value clamps and converts it.
            Value = _range == null ? _scrollBar.Value : Math.Lerp(_range.Min, _range.Max, _scrollBar.Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateScrollBarValue()
        {
            // Detaching first stops this assignment from re-entering Value through the bar's
            // Changed event, and the -= / += pair leaves exactly one subscription. This is also
            // where the bar listener is first attached, so bar movement has no effect until Value
            // has been set once.
            _scrollBar.Changed -= OnScrollBarValueChanged;
            // When bounds exist, Unlerp maps the number back into the bar's range.
            _scrollBar.Value = _range == null ? Convert.ToSingle(_value) : Math.Impl.Unlerp(_range.Min, _range.Max, Convert.ToSingle(_value));
            _scrollBar.Changed += OnScrollBarValueChanged;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTextInput(string text)
        {
            // The label shows the raw text first.
            _label.Text = text;
            try
            {
                // Parsing the string to decimal uses the current culture's number format.
                Value = Convert.ChangeType(text, typeof(decimal));
            }
            catch (System.Exception)
            {
                // Any failure from conversion or clamping falls back to reassigning the stored
                // value.
                Value = _value;
            }
        }

        /// <summary>
        /// Solid-colour rectangle drawn once at construction; inside NumberControl, the name Fill
        /// resolves to this nested type.
        /// </summary>
        internal class Fill : Sprite
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Fill(uint color, float width = 100, float height = 100)
            {
                ClipAssets.Graphics.Fill(GraphicsHint, color, 1, 0, width, height);
            }
        }
    }

    /// <summary>
    /// Binds a numeric property to a NumberControl. Update copies the property into the control,
    /// and the control's Changed event writes values back. A click moves the control near the label
    /// and shows it.
    /// </summary>
    class NumberControlButton : ControlButton
    {
        private readonly NumberControl _control;
        private readonly ReflectionData.PropertyItem _propertyItem;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update()
        {
            // This runs before Changed is subscribed in OnAddedToStage, so the initial sync does
            // not write back.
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
            // Sizing is also skipped when no control exists.
            if (Stage == null || _control == null)
                return;
            var w = Stage.Width * 0.78f;
            _control.Width = w * 0.5f;
            _control.Height = height;
            _control.X = label.Right - _control.Width;
            label.MaxWidth = Math.Min(label.TextWidth, w - _control.Width - 10);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetValue(object sender, TouchEventArgs touchevent)
        {
            // Centres the control horizontally on the label's right edge and vertically on the
            // stage's bottom edge.
            _control.X = label.Right - _control.Width * 0.5f;
            _control.Y = Stage.Height - _control.Height * 0.5f;
            _control.Refresh(true);
            _control.Visible = true;
            _control.InnerTouchCatcher.Value = touchevent.Target;
            touchevent.Begin = StopPropagation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChangeValue(NumberControl numberControl, object value)
        {
            // Receives the value already clamped and converted by NumberControl.
            _propertyItem.Value = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StopPropagation(object sender, TouchEventArgs e)
        {
            e.End = e.Begin = null;
        }
    }
}
