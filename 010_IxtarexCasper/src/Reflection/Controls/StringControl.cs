/*
 * Editable single-line text field on a light fill with a small accent bar. Typed text replaces the
 * label's contents and raises Changed with the new string; assigning Value only sets the displayed
 * text and raises nothing. Width and Height store the size and rerun Resize to fit the label.
 */
using System;
using System.Runtime.CompilerServices;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Casper.Text;

namespace Ixtarex.Casper.Reflection.Controls
{
    class StringControl : Sprite
    {
        private readonly MovieClip _background;
        private readonly TextBox _label;

        /// <summary>
        /// Stored so that Resize can size the label whenever either dimension changes.
        /// </summary>
        private float _width;
        private float _height;

        public delegate void ChangedHandler(StringControl sender, string value);
        public event ChangedHandler Changed;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StringControl(int fontSize)
        {
            _background = new MovieClip();
            _background.AddChild(new Fill(0xE4EBF1, 100));
            _label = new TextBox
            {
                Y = 2,
                Color = 0x983FBD,
                Size = fontSize,
                Font = "BookBerwick",
                ThicknessAntiAlias = 200,
                HorizontalAlignment = HorizontalAlignment.Left
            };
            _label.InputEnabled = true;
            _label.TextInput += OnTextInput;
            _background.AddChild(new Fill(0x328FD0, 100)
            {
                Width = 10,
                Height = 2,
                Y = 19
            });
            _background.AddChild(_label);
            AddChild(_background);
        }

        public object Value
        {
            // Convert.ToString returns an empty string for null and otherwise uses the value's
            // string form.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _label.Text = Convert.ToString(value);
        }

        public override float Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _background.Width = value;
                _width = value;
                Resize();
            }
        }

        public override float Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _background.Height = value;
                _height = value;
                Resize();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Resize()
        {
            // The label sits 10 units from the left at full width, 4 units short of the height.
            _label.X = 10;
            _label.Width = _width;
            _label.Height = _height - 4;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTextInput(string text)
        {
            _label.Text = text;
            // Only user input raises Changed, so programmatic Value updates never write back to a
            // bound property.
            Changed?.Invoke(this, text);
        }
    }
}
