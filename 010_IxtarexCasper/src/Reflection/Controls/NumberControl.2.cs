/*
 * Provides a single-line text field for editing one number of a fixed numeric type, optionally
 * limited to an inclusive range. Each text input is parsed as that type, and if it parses and lies
 * within the range it becomes the stored value. Otherwise the stored value is kept and the field
 * is tinted. Changed is raised after every input with whatever value is stored at that point,
 * while setting Value from code replaces the text and clears the tint without raising Changed.
 */
using System;
using Ixtarex.Casper;
using Ixtarex.Casper.Display;
using Ixtarex.Casper.Text;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace Ixtarex.Casper.Reflection.Controls
{
    internal class NumberControl : Sprite
    {
        private readonly MovieClip _background;
        private readonly TextBox _label;
        private readonly Type _type;
        /// <summary>
        /// Optional. When set, its MinValue, MaxValue and Interval must all be boxed values of
        /// exactly the inspected type.
        /// </summary>
        private readonly InspectableRangeAttribute _range;

        private float _width = 200;
        private float _height = 30;
        
        /// <summary>
        /// Last accepted value, boxed. Text that fails to parse or falls outside the range does not
        /// change it.
        /// </summary>
        private object _value;

        /// <summary>
        /// Raised on each text input, even when the input was rejected.
        /// </summary>
        public event ChangedHandler Changed;
        public delegate void ChangedHandler(NumberControl sender, object value);

        public NumberControl(Type type, InspectableRangeAttribute range = null, int fontSize = 20)
        {
            _range = range;

            if (_range != null)
            {
                // The check compares exact runtime types, so a float property with a range written
                // as int literals, say 0 and 10, throws here. Passing it is also what lets the
                // unboxing casts in OnTextInput succeed.
                if (_range.MinValue.GetType() != type ||
                    _range.MaxValue.GetType() != type ||
                    _range.Interval.GetType() != type)
                {
                    throw new Exception("Range number type does not match the inspected number type.");
                }
            }

            _type = type;
            
            _background = new MovieClip();
            AddChild(_background);

            _label = new TextBox(new TextBox.Format { Color = 0x0, Multiline = false, HeightAdjustment = TextBox.AdjustmentType.FitToText, Align = TextFormatAlign.Left, FontSize = fontSize });
            _label.Type = TextfieldType.Input;
            _label.X = 10;
            _label.TextInput += OnTextInput;

            Value = 0;

            AddChild(_label);
        }

        public object Value
        {
            get { return _value; }
            set
            {
                _value = value;
                _label.Text = value.ToString();
                // Replacing the value clears any rejection tint left by earlier input.
                ColorFilters.SetTint(_label, 0x990000, 0);
            }
        }

        public override float Width
        {
            // Width is kept unscaled. With ScaleX 2, setting 200 stores 100 and reading gives back
            // 200, while Resize draws with the stored 100.
            get { return _width * ScaleX; }
            set { _width = value / ScaleX; Resize(); }
        }

        public override float Height
        {
            get { return _height * ScaleY; }
            set { _height = value / ScaleY; Resize(); }
        }

        protected virtual void Resize()
        {
            // Redraws from scratch: first a background rectangle filling the control, then a
            // one-unit strip along the top edge in the second fill.
            _background.Graphics.Clear();
            _background.Graphics.BeginFill(0xFFFFCC);
            _background.Graphics.DrawRect(0, 0, _width, _height);
            _background.Graphics.BeginFill(0x0);
            _background.Graphics.DrawRect(0, 0, _width, 1);
            _background.Graphics.EndFill();

            // With a width of 200 and a label X of 10 the text box gets 180. With a height of 30
            // and a label 20 high, the label sits at Y 5, centred vertically.
            _label.Width = _width - 2 * _label.X;
            _label.Y = (_height - _label.Height) / 2;
        }

        private void OnTextInput(string text)
        {
            // Only the eight listed numeric types are parsed. For any other type the text is never
            // accepted and nothing is tinted, and Changed still fires with the stored value.
            if (_type == typeof(int))
            {
                int newValue;

                // TryParse fails for text that is not a number or does not fit the type, and the
                // inclusive range test runs only after a successful parse. With a range of 0 to
                // 10, "7" is stored, while "12" and "abc" leave the old value and tint the field.
                if (int.TryParse(text, out newValue) && (_range == null || ((int)_range.MinValue) <= newValue && ((int)_range.MaxValue) >= newValue))
                {
                    _value = newValue;
                    ColorFilters.SetTint(_label, 0x990000, 0);
                }
                else
                {
                    ColorFilters.SetTint(_label, 0x990000, 1.0f);
                }
            }
            else if (_type == typeof(uint))
            {
                uint newValue;

                // Unsigned types reject negative text such as "-1" already in TryParse.
                if (uint.TryParse(text, out newValue) && (_range == null || ((uint)_range.MinValue) <= newValue && ((uint)_range.MaxValue) >= newValue))
                {
                    _value = newValue;
                    ColorFilters.SetTint(_label, 0x990000, 0);
                }
                else
                {
                    ColorFilters.SetTint(_label, 0x990000, 1.0f);
                }
            }
            else if (_type == typeof(short))
            {
                short newValue;

                if (short.TryParse(text, out newValue) && (_range == null || ((short)_range.MinValue) <= newValue && ((short)_range.MaxValue) >= newValue))
                {
                    _value = newValue;
                    ColorFilters.SetTint(_label, 0x990000, 0);
                }
                else
                {
                    ColorFilters.SetTint(_label, 0x990000, 1.0f);
                }
            }
            else if (_type == typeof(ushort))
            {
                ushort newValue;

                if (ushort.TryParse(text, out newValue) && (_range == null || ((ushort)_range.MinValue) <= newValue && ((ushort)_range.MaxValue) >= newValue))
                {
                    _value = newValue;
                    ColorFilters.SetTint(_label, 0x990000, 0);
                }
                else
                {
                    ColorFilters.SetTint(_label, 0x990000, 1.0f);
                }
            }
            else if (_type == typeof(long))
            {
                long newValue;

                if (long.TryParse(text, out newValue) && (_range == null || ((long)_range.MinValue) <= newValue && ((long)_range.MaxValue) >= newValue))
                {
                    _value = newValue;
                    ColorFilters.SetTint(_label, 0x990000, 0);
                }
                else
                {
                    ColorFilters.SetTint(_label, 0x990000, 1.0f);
                }
            }
            else if (_type == typeof(ulong))
            {
                ulong newValue;

                if (ulong.TryParse(text, out newValue) && (_range == null || ((ulong)_range.MinValue) <= newValue && ((ulong)_range.MaxValue) >= newValue))
                {
                    _value = newValue;
                    ColorFilters.SetTint(_label, 0x990000, 0);
                }
                else
                {
                    ColorFilters.SetTint(_label, 0x990000, 1.0f);
                }
            }
            else if (_type == typeof(float))
            {
                float newValue;

                // float and double parse with the current culture's number format, so the decimal
                // separator that is accepted depends on it.
                if (float.TryParse(text, out newValue) && (_range == null || ((float)_range.MinValue) <= newValue && ((float)_range.MaxValue) >= newValue))
                {
                    _value = newValue;
                    ColorFilters.SetTint(_label, 0x990000, 0);
                }
                else
                {
                    ColorFilters.SetTint(_label, 0x990000, 1.0f);
                }
            }
            else if (_type == typeof(double))
            {
                double newValue;

                if (double.TryParse(text, out newValue) && (_range == null || ((double)_range.MinValue) <= newValue && ((double)_range.MaxValue) >= newValue))
                {
                    _value = newValue;
                    ColorFilters.SetTint(_label, 0x990000, 0);
                }
                else
                {
                    ColorFilters.SetTint(_label, 0x990000, 1.0f);
                }
            }

            // This runs after every branch, so listeners get the previous value when the input was
            // rejected.
            Changed?.Invoke(this, _value);
        }
    }
} // Ixtarex.Casper.Reflection.Controls
