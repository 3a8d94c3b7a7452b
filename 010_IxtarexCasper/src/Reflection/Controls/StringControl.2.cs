/*
 * Provides a single-line text input that can stand for a string that may be null. A null Value
 * shows as empty text and is remembered in _isNull, so the getter can return null until text is
 * typed. Changed forwards the text of each input to listeners.
 */
using System;
using Ixtarex.Casper.Display;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace Ixtarex.Casper.Reflection.Controls
{
    internal class StringControl : Sprite
    {
        private readonly MovieClip _background;
        private readonly TextBox _label;

        /// <summary>
        /// Set only by the Value setter. Typing leaves it unchanged, so clearing typed text after a
        /// null was shown gives null again.
        /// </summary>
        private bool _isNull;
        private float _width = 200;
        private float _height = 30;

        public event ChangedHandler Changed;
        public delegate void ChangedHandler(StringControl sender, string value);

        public StringControl(int fontSize)
        {
            _background = new MovieClip();
            AddChild(_background);

            _label = new TextBox(new TextBox.Format { Color = 0x0, Multiline = false, HeightAdjustment = TextBox.AdjustmentType.FitToText, Align = TextFormatAlign.Left, FontSize = fontSize });
            _label.Type = TextfieldType.Input;
            _label.X = 10;
            _label.TextInput += OnTextInput;

            AddChild(_label);
        }

        /// <summary>
        /// Returns the shown text, or null while a null value is shown with empty text.
        /// </summary>
        public new object Value
        {
            // After Value = null, reading gives null, typing "a" gives "a", and deleting it gives
            // null again. After Value = "", reading gives "" because _isNull is false.
            get { return _isNull && string.IsNullOrEmpty(_label.Text) ? null : _label.Text; }

            set
            {
                // Null shows as empty text, so reading it back gives null while the text stays
                // empty.
                _isNull = value == null;
                _label.Text = value?.ToString() ?? "";
            }
        }

        public override float Width
        {
            get { return _width * ScaleX; }
            // Width and Height store unscaled sizes and redraw on every set.
            set { _width = value / ScaleX; Resize(); }
        }

        public override float Height
        {
            get { return _height * ScaleY; }
            set { _height = value / ScaleY; Resize(); }
        }

        protected virtual void Resize()
        {
            // Same layout as the number field, with its own background fill: a full rectangle, a
            // one-unit top strip, then the label sized and centred.
            _background.Graphics.Clear();
            _background.Graphics.BeginFill(0xFFFFFF);
            _background.Graphics.DrawRect(0, 0, _width, _height);
            _background.Graphics.BeginFill(0x0);
            _background.Graphics.DrawRect(0, 0, _width, 1);
            _background.Graphics.EndFill();

            _label.Width = _width - 2 * _label.X;
            _label.Y = (_height - _label.Height) / 2;
        }

        private void OnTextInput(string text)
        {
            // This passes the raw text, not Value, so a listener sees an empty string even where
            // Value would read as null.
            Changed?.Invoke(this, text);
        }
    }
} // Ixtarex.Casper.Reflection.Controls
