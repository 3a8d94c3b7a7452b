/*
 * Wraps a text field in a movie clip that sizes, scales and aligns it by one rule per axis: use a
 * set size, grow the box to the text, or shrink the text to fit the box. Every setter that can
 * change layout ends in Resize, which recomputes the bounds, the field's scale and x position, the
 * hit area and any background. For input fields, a touch on the box starts editing, and a touch
 * outside it or removal from the stage ends it. Focus events decide when typed text is copied back
 * and reported through TextInput.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Engine.UI.Flash.Text;
using System;
using System.Collections.Generic;
using TouchEventArgs = Ixtarex.Engine.UI.Flash.Display.TouchEventArgs;

namespace Ixtarex.Casper.Text
{
    public class TextBox : MovieClip
    {
        /// <summary>
        /// One-line text height for each font and size, keyed as name, "#", size (a font F at size
        /// 12 gives "F#12"), measured once from a single space. It is static, so every box shares
        /// it, and it is read when a field is empty and measures zero.
        /// </summary>
        private static readonly Dictionary<string, int> textHeightMap = new Dictionary<string, int>();

        private TextFormat _textFormat;
        /// <summary>
        /// Only Width and Height are ever written, by Resize; it also serves as the hit area and
        /// the background rectangle.
        /// </summary>
        private Rectangle _bounds;
        private Sprite _background;
        private Color32 _backgroundColor;
        private AdjustmentType _widthAdjustment;
        private AdjustmentType _heightAdjustment;
        /// <summary>
        /// Requested size in the box's own unscaled units; a FitToText axis ignores it, and None or
        /// ContainText use it as the bounds.
        /// </summary>
        private float _width = 200;
        private float _height = 100;
        private string _text = string.Empty;
        /// <summary>
        /// True from the touch that starts editing until an outside touch or stage removal ends it.
        /// </summary>
        private bool _editing;

        public Textfield TextField { get; }
        /// <summary>
        /// When true, Text is set as markup, except on input fields, which always get plain text.
        /// </summary>
        public bool Html { get; set; } = true;
        public event TextInputHandler TextInput;

        /// <summary>
        /// Takes over an existing field: the box inherits its translation, scale and rotation, the
        /// field is reset to identity inside the box, and the box takes the field's slot in the
        /// parent so draw order is kept. The 4 subtracted from width and height matches the 4 that
        /// TextWidth and TextHeight add.
        /// </summary>
        public TextBox(Textfield textfield, Format format = null)
        {
            TextField = textfield;
            TextField.MouseEnabled = false;
            Translation = TextField.Translation;
            Scale = TextField.Scale;
            Rotation = TextField.Rotation;
            TextField.Translation = Vector3.Zero;
            TextField.Scale = Vector3.One;
            TextField.Rotation = Vector3.Zero;
            _width = TextField.Width - 4;
            _height = TextField.Height - 4;
            // Runs before AddChild moves the field into the box, while the field's index in its
            // old parent can still be read.
            TextField.Parent?.AddChildAt(this, TextField.Parent.GetChildIndex(TextField));
            AddChild(TextField);
            _textFormat = TextField.TextFormat;
            ApplyFormat(format);
            Resize();
        }

        /// <summary>A box around the field, showing text (a null second argument is still a format).</summary>
        [System.Runtime.CompilerServices.OverloadResolutionPriority(-1)]
        public TextBox(Textfield textfield, string text) : this(textfield)
        {
            Text = text;
        }

        /// <summary>A box around the field showing text, one line or more, as markup or plain, the text shrunk to
        /// the box's width or the box fitted to the text.</summary>
        public TextBox(Textfield textfield, string text, bool multiline, bool html, bool containText)
            : this(textfield, new Format { Multiline = multiline, Html = html, WidthAdjustment = containText ? AdjustmentType.ContainText : AdjustmentType.FitToText })
        {
            Text = text;
        }

        /// <summary>Shows the text of the id.</summary>
        public LocId LocId
        {
            set { Text = value.GetLocalizedString().Text; }
        }

        /// <summary>
        /// Uses the first Textfield already among the clip's children and takes its size as the box
        /// size, creating an empty field only when none exists.
        /// </summary>
        public TextBox(Format format = null)
        {
            MouseChildren = false;
            for (int i = 0; i < NumChildren; i++) {
                if (GetChildAt(i) is Textfield)
                {
                    TextField = (Textfield)GetChildAt(i);
                    TextField.MouseEnabled = false;
                    _width = TextField.Width;
                    _height = TextField.Height;
                    break;
                }
            }
            if (TextField == null)
            {
                TextField = new Textfield();
                AddChild(TextField);
            }
            _textFormat = TextField.TextFormat;
            ApplyFormat(format);
            Resize();
        }

        /// <summary>
        /// Null members of format keep the current settings.
        /// </summary>
        public void Reformat(Format format)
        {
            ApplyFormat(format);
            Resize();
        }

        public TextfieldType Type
        {
            get { return TextField.TextfieldType; }
            // Switching to INPUT subscribes the focus and touch handlers and switching away
            // unsubscribes them; the inequality check keeps a repeated set from subscribing twice.
            set
            {
                if (TextField.TextfieldType != value)
                {
                    TextField.TextfieldType = value;
                    if (TextField.TextfieldType == TextfieldType.INPUT)
                    {
                        TextField.FocusIn += OnFocusIn;
                        TouchBegin += OnDown;
                    }
                    else
                    {
                        TextField.FocusIn -= OnFocusIn;
                        TouchBegin -= OnDown;
                    }
                }
            }
        }

        /// <summary>
        /// Adds 4 to the measured width, matching the 4 the field-taking constructor subtracts.
        /// </summary>
        public float TextWidth => Math.Max(0, TextField.TextWidth + 4);

        public float TextHeight
        {
            get
            {
                int value = TextField.TextHeight;
                string key = FontName + "#" + FontSize;
                // An empty field measures zero, so the cached height for this font and size is
                // used instead, and a box with no text keeps a one-line height.
                if (value == 0 && textHeightMap.ContainsKey(key))
                {
                    value = textHeightMap[key];
                }
                return value + 4;
            }
        }

        public uint BackgroundColor
        {
            get { return _backgroundColor.ToARGB(); }
            set
            {
                _backgroundColor = Color32.FromARGB(value);
                // Any nonzero alpha creates the background once, at child index 0 so it draws
                // behind the field; zero alpha removes the sprite and drops it.
                if (_backgroundColor.A > 0)
                {
                    if (_background == null)
                    {
                        _background = new Sprite();
                        AddChildAt(_background, 0);
                    }
                    DrawBackground();
                }
                else
                {
                    _background?.Parent?.RemoveChild(_background);
                    _background = null;
                }
            }
        }

        public int MaxChars
        {
            get { return TextField.MaxChars; }
            set { TextField.MaxChars = value; }
        }

        public string Restrict
        {
            get { return TextField.Restrict; }
            set { TextField.Restrict = value; }
        }

        public AdjustmentType WidthAdjustment
        {
            get { return _widthAdjustment; }
            set
            {
                _widthAdjustment = value;
                Resize();
            }
        }

        public AdjustmentType HeightAdjustment
        {
            get { return _heightAdjustment; }
            set
            {
                _heightAdjustment = value;
                Resize();
            }
        }

        public override float Width
        {
            // Reports the bounds in parent units; the setter divides by ScaleX so the request is
            // kept unscaled, for example setting 200 at ScaleX 2 stores 100.
            get { return _bounds.Width * ScaleX; }
            set
            {
                value /= ScaleX;
                // A change under 0.001 skips the Resize.
                if (Math.Abs(_width - value) > 0.001f)
                {
                    _width = value;
                    Resize();
                }
            }
        }

        public override float Height
        {
            get { return _bounds.Height * ScaleY; }
            set
            {
                value /= ScaleY;
                if (Math.Abs(_height - value) > 0.001f)
                {
                    _height = value;
                    Resize();
                }
            }
        }

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                // An input field always gets plain text here, even when Html is true.
                if (Html && TextField.TextfieldType != TextfieldType.INPUT)
                    TextField.HtmlText = _text;
                else
                    TextField.Text = _text;
                Resize();
            }
        }

        public string FontName
        {
            get { return _textFormat.FontName; }
            set
            {
                _textFormat.FontName = value;
                TextField.TextFormat = _textFormat;
                Resize();
            }
        }

        public int FontSize
        {
            get { return _textFormat.FontSize; }
            set
            {
                _textFormat.FontSize = value;
                TextField.TextFormat = _textFormat;
                Resize();
            }
        }

        public uint Color
        {
            get { return _textFormat.Color; }
            set
            {
                // Only the color changes, so no Resize follows.
                _textFormat.Color = value;
                TextField.TextFormat = _textFormat;
            }
        }

        public TextFormatAlign Align
        {
            get { return _textFormat.Align; }
            set
            {
                _textFormat.Align = value;
                TextField.TextFormat = _textFormat;
                Resize();
            }
        }

        public int Leading
        {
            get { return _textFormat.Leading; }
            set
            {
                _textFormat.Leading = value;
                TextField.TextFormat = _textFormat;
                Resize();
            }
        }

        public int LetterSpacing
        {
            get { return TextField.LetterSpacing; }
            set
            {
                TextField.LetterSpacing = value;
                Resize();
            }
        }

        public bool Multiline
        {
            get { return TextField.Multiline; }
            set
            {
                TextField.Multiline = value;
                Resize();
            }
        }

        /// <summary>
        /// Copies each non-null member of format into the cached TextFormat, the adjustment fields,
        /// Html or the field, then always writes the TextFormat back to the field, so a null format
        /// still reapplies the current format. Resize is left to the caller.
        /// </summary>
        private void ApplyFormat(Format format)
        {
            if (format != null)
            {
                if (format.FontName != null)
                {
                    _textFormat.FontName = format.FontName;
                }
                if (format.FontSize != null)
                {
                    _textFormat.FontSize = (int)format.FontSize;
                }
                if (format.Color != null)
                {
                    _textFormat.Color = (uint)format.Color;
                }
                if (format.Align != null)
                {
                    _textFormat.Align = (TextFormatAlign)format.Align;
                }
                if (format.WidthAdjustment != null)
                {
                    _widthAdjustment = (AdjustmentType)format.WidthAdjustment;
                }
                if (format.HeightAdjustment != null)
                {
                    _heightAdjustment = (AdjustmentType)format.HeightAdjustment;
                }
                if (format.Leading != null)
                {
                    _textFormat.Leading = (int)format.Leading;
                }
                if (format.LetterSpacing != null)
                {
                    _textFormat.LetterSpacing = (int)format.LetterSpacing;
                }
                if (format.Html != null)
                {
                    Html = (bool)format.Html;
                }
                if (format.Multiline != null)
                {
                    // Multiline is set on the field itself, not through the TextFormat.
                    TextField.Multiline = (bool)format.Multiline;
                }
            }
            TextField.TextFormat = _textFormat;
        }

        /// <summary>
        /// Starts editing on the first touch and stops the event from going further. The handler
        /// detaches itself while the touch is dispatched again after focus-in, so the new dispatch
        /// does not reenter it, and then reattaches. It then listens for touches anywhere on the
        /// stage and for removal, either of which can end editing.
        /// </summary>
        private void OnDown(object sender, TouchEventArgs e)
        {
            e.StopImmediatePropaggation();
            if (!_editing)
            {
                _editing = true;
                TouchBegin -= OnDown;
                TextField.DispatchFocusIn(new FocusEventArgs(true, false));
                DispatchBeginTouch(e);
                TouchBegin += OnDown;
                Stage.CaptureTouchBegin += OnStageDown;
                RemovedFromStage += OnRemovedFromStage;
            }
        }

        private void OnRemovedFromStage(object sender, EventArgs e) => OnStageDown();

        /// <summary>
        /// A stage touch inside the bounds, in local coordinates from 0 to the bounds' width and
        /// height, keeps editing on. A touch outside, or a call with no event from stage removal,
        /// unsubscribes both listeners, clears the flag and sends focus-out to the field.
        /// </summary>
        private void OnStageDown(object sender = null, TouchEventArgs e = null)
        {
            if (e != null)
            {
                Vector2 hitPos = GlobalToLocal(e.StagePos);
                if (hitPos.X <= _bounds.Width && hitPos.Y <= _bounds.Height && hitPos.X >= 0 && hitPos.Y >= 0)
                {
                    return;
                }
            }
            Stage.CaptureTouchBegin -= OnStageDown;
            RemovedFromStage -= OnRemovedFromStage;
            _editing = false;
            TextField.DispatchFocusOut(new FocusEventArgs(false, false));
        }

        /// <summary>
        /// Text changes are followed only while the field has focus; OnFocusOut undoes both
        /// subscriptions.
        /// </summary>
        private void OnFocusIn(object sender, FocusEventArgs e)
        {
            TextField.FocusOut += OnFocusOut;
            TextField.TextChanged += OnTextInput;
        }

        private void OnFocusOut(object sender, FocusEventArgs e)
        {
            TextField.FocusOut -= OnFocusOut;
            TextField.TextChanged -= OnTextInput;
        }

        /// <summary>
        /// Copies the typed text into _text directly rather than through the Text setter, so the
        /// field is not rewritten. The handler is detached during Resize and the TextInput
        /// callback, so text changes they make do not call it again.
        /// </summary>
        private void OnTextInput(object sender, EventArgs e)
        {
            _text = TextField.Text;
            TextField.TextChanged -= OnTextInput;
            Resize();
            TextInput?.Invoke(_text);
            TextField.TextChanged += OnTextInput;
        }

        /// <summary>
        /// A multiline field is made _width wide so it wraps there; otherwise it is 4096 wide so
        /// one line does not wrap. Each axis gets its bounds from the text (FitToText) or from the
        /// stored size. ContainText shrinks the field by the smaller bounds-to-text ratio and never
        /// grows it: with _width 100 and a text width of 200, the factor is 0.5.
        /// </summary>
        private void Resize()
        {
            float w = TextField.Multiline ? _width : 4096;
            if (Math.Abs(TextField.Width - w) > 0.01f)
                TextField.Width = w;
            if (TextField.TextHeight == 0)
                CheckHeightMapping(FontName + "#" + FontSize);
            float texW = TextWidth;
            float texH = TextHeight;
            _bounds.Width = WidthAdjustment == AdjustmentType.FitToText ? texW : _width;
            _bounds.Height = HeightAdjustment == AdjustmentType.FitToText ? texH : _height;
            float scaleFactor = 1;
            if (WidthAdjustment == AdjustmentType.ContainText)
            {
                scaleFactor = Math.Min(scaleFactor, _bounds.Width / texW);
            }
            if (HeightAdjustment == AdjustmentType.ContainText)
            {
                scaleFactor = Math.Min(scaleFactor, _bounds.Height / texH);
            }
            // ScaleX is computed from the old ScaleY first, which keeps the field's X to Y ratio
            // while the old ScaleY is not zero.
            if (TextField.ScaleY != 0)
                TextField.ScaleX = TextField.ScaleX / TextField.ScaleY * scaleFactor;
            else
                TextField.ScaleX = scaleFactor;
            TextField.ScaleY = scaleFactor;
            // A fitted axis follows the shrunk text, so a fitted height of 40 with factor 0.5
            // becomes 20.
            if (WidthAdjustment == AdjustmentType.FitToText)
            {
                _bounds.Width *= scaleFactor;
            }
            if (HeightAdjustment == AdjustmentType.FitToText)
            {
                _bounds.Height *= scaleFactor;
            }
            HitRect = _bounds;
            TextField.Y = 0;
            // Right alignment puts the field's scaled right edge on the bounds' right edge, center
            // splits the leftover space, and anything else places the field at 0; for example,
            // bounds 300 and a centered field 200 wide at scale 1 give X 50.
            TextField.X = Align == TextFormatAlign.RIGHT ? (_bounds.Width - TextField.Width * TextField.ScaleX) : (Align == TextFormatAlign.CENTER ? (_bounds.Width - TextField.Width * TextField.ScaleX) / 2 : 0);
            if (_background != null)
            {
                DrawBackground();
            }
        }

        /// <summary>
        /// Measures a single space once for each key, then puts the field's text back.
        /// </summary>
        private void CheckHeightMapping(string key)
        {
            if (!textHeightMap.ContainsKey(key))
            {
                string text = TextField.Text;
                TextField.Text = " ";
                textHeightMap.Add(key, TextField.TextHeight);
                TextField.Text = text;
            }
        }

        /// <summary>
        /// Clears the old drawing and fills the current bounds with the background color;
        /// _background must already exist.
        /// </summary>
        private void DrawBackground()
        {
            _background.Graphics.Clear();
            _background.Graphics.BeginFill(_backgroundColor);
            _background.Graphics.DrawRect(_bounds);
            _background.Graphics.EndFill();
        }

        /// <summary>
        /// Each member is optional, and null keeps the box's current value, so one Format can
        /// change a single setting.
        /// </summary>
        public class Format
        {
            public string FontName { get; set; }
            public int? FontSize { get; set; }
            public uint? Color { get; set; }
            public TextFormatAlign? Align { get; set; }
            public AdjustmentType? WidthAdjustment { get; set; }
            public AdjustmentType? HeightAdjustment { get; set; }
            public int? Leading { get; set; }
            public int? LetterSpacing { get; set; }
            public bool? Html { get; set; }
            public bool? Multiline { get; set; }
        }

        /// <summary>
        /// Sizing rule for one axis in Resize: None and ContainText use the stored size, FitToText
        /// uses the text size, and only ContainText shrinks the text.
        /// </summary>
        public enum AdjustmentType
        {
            None = 0, FitToText = 1, ContainText = 2
        }

        public delegate void TextInputHandler(string text);
    }
}
