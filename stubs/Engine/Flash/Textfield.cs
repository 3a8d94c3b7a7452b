// Stand-in: the engine's Flash text field (flash.text). It keeps its text and format; its text is
// measured with a plain fixed-width font (a character is 0.6 of the font size wide, a line the font
// size plus the leading high), since nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;

namespace Ixtarex.Engine.UI.Flash.Text
{
    /// <summary>Both spellings are in use; the upper-case names are the same values.</summary>
    public enum TextFormatAlign
    {
        Left,
        Center,
        Right,
        Justify,
        LEFT = Left,
        CENTER = Center,
        RIGHT = Right,
        JUSTIFY = Justify,
    }

    /// <summary>Dynamic text is set by the code, input text also by the user.</summary>
    public enum TextfieldType
    {
        Dynamic,
        Input,
        DYNAMIC = Dynamic,
        INPUT = Input,
        InputText = Input,
    }

    public partial class TextFormat
    {
        public string FontName { get; set; } = "_sans";
        public int FontSize { get; set; } = 12;

        /// <summary>0xRRGGBB.</summary>
        public uint Color { get; set; }

        public TextFormatAlign Align { get; set; }
        public int Leading { get; set; }
        public int LetterSpacing { get; set; }
        public bool Bold { get; set; }

        public string Font { get { return FontName; } set { FontName = value; } }
        public int PixelSize { get { return FontSize; } set { FontSize = value; } }
        public float size { get { return FontSize; } set { FontSize = (int)value; } }
        public uint color { get { return Color; } set { Color = value; } }
        public string font { get { return FontName; } set { FontName = value; } }
        public int getSize() { return FontSize; }

        public TextFormat Clone()
        {
            return (TextFormat)MemberwiseClone();
        }
    }

    /// <summary>A text field gaining (Focused) or losing the input focus.</summary>
    public partial class FocusEventArgs : EventArgs
    {
        public FocusEventArgs(bool focused, bool byKeyboard)
        {
            Focused = focused;
            ByKeyboard = byKeyboard;
        }

        public bool Focused { get; }

        public bool ByKeyboard { get; }
    }

    public partial class Textfield : InteractiveObject
    {
        private string _text = string.Empty;
        private string _htmlText = string.Empty;
        private TextFormat _format = new TextFormat();
        private float _width = 100;
        private float _height = 100;

        /// <summary>The plain text shown.</summary>
        public string Text
        {
            get { return _text; }
            set
            {
                _text = value ?? string.Empty;
                _htmlText = WebUtility.HtmlEncode(_text);
            }
        }

        /// <summary>Puts value in the text's {name} places.</summary>
        public void SetTextValue(string name, object value)
        {
            Text = Text.Replace("{" + name + "}", System.Convert.ToString(value, System.Globalization.CultureInfo.CurrentCulture));
        }

        /// <summary>Sets Text.</summary>
        public void SetText(string text)
        {
            Text = text;
        }

        /// <summary>Shows a localized text in the field; name is the text's slot in the field's template (the
        /// field shows the text itself).</summary>
        public void SetLoc(string name, string text)
        {
            Text = text;
        }

        /// <summary>Sets Text to the text followed by the second string.</summary>
        public void SetText(string text, string more)
        {
            Text = text + more;
        }

        /// <summary>Sets Text and applies a font (null: the field's) and a font size to all of it.</summary>
        public void SetTextFormat(string text, string font, int fontSize)
        {
            Text = text;
            if (font != null)
            {
                _format.FontName = font;
            }
            _format.FontSize = fontSize;
        }

        /// <summary>Applies a format's font and size to the characters from begin to end; the field
        /// keeps one format, so it is the field's.</summary>
        public void SetTextFormat(TextFormat format, int begin, int end)
        {
            _format.FontName = format.FontName;
            _format.FontSize = format.FontSize;
        }

        /// <summary>Sets Text to the id's localized text.</summary>
        public void SetText(LocId id)
        {
            Text = id?.GetLocalizedString();
        }

        /// <summary>Sets Text to the id's localized text; no id leaves the text as it is.</summary>
        public void SetTextSafe(LocId id)
        {
            if (id != null)
                SetText(id);
        }

        /// <summary>The text with its markup; Text is what it shows.</summary>
        public string HtmlText
        {
            get { return _htmlText; }
            set
            {
                _htmlText = value ?? string.Empty;
                _text = WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(_htmlText, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase), "<[^>]*>", ""));
            }
        }

        /// <summary>A copy of the format; setting it applies a copy to all the text.</summary>
        public TextFormat TextFormat
        {
            get { return _format.Clone(); }
            set { _format = (value ?? new TextFormat()).Clone(); }
        }

        public TextfieldType TextfieldType { get; set; }

        public bool Multiline { get; set; }

        public int MaxChars { get; set; }

        /// <summary>The characters that input may add (null: any).</summary>
        public string Restrict { get; set; }

        public int LetterSpacing
        {
            get { return _format.LetterSpacing; }
            set { _format.LetterSpacing = value; }
        }

        public int FontSize
        {
            get { return _format.FontSize; }
            set { _format.FontSize = value; }
        }

        public bool Focused { get; private set; }

        public event EventHandler<FocusEventArgs> FocusIn
        {
            add { AddEventListener("focusIn", value); }
            remove { RemoveEventListener("focusIn", value); }
        }

        public event EventHandler<FocusEventArgs> FocusOut
        {
            add { AddEventListener("focusOut", value); }
            remove { RemoveEventListener("focusOut", value); }
        }

        /// <summary>Input changed the text.</summary>
        public event EventHandler TextChanged
        {
            add { AddEventListener("change", value); }
            remove { RemoveEventListener("change", value); }
        }

        public void DispatchFocusIn(FocusEventArgs e)
        {
            Focused = true;
            DispatchEvent("focusIn", e);
        }

        public void DispatchFocusOut(FocusEventArgs e)
        {
            Focused = false;
            DispatchEvent("focusOut", e);
        }

        /// <summary>The width of the text's longest line.</summary>
        public int TextWidth
        {
            get { return (int)System.Math.Ceiling(Lines().Select(l => l.Length).DefaultIfEmpty(0).Max() * CharWidth); }
        }

        /// <summary>The height of the text's lines; 0 without text.</summary>
        public int TextHeight
        {
            get { return _text.Length == 0 ? 0 : (int)System.Math.Ceiling(Lines().Count * (float)(_format.FontSize + _format.Leading)); }
        }

        public override float Width
        {
            get { return _width * ScaleX; }
            set { _width = ScaleX != 0 ? value / ScaleX : value; }
        }

        public override float Height
        {
            get { return _height * ScaleY; }
            set { _height = ScaleY != 0 ? value / ScaleY : value; }
        }

        protected internal override Rectangle OwnBounds
        {
            get { return ExplicitHitRect ?? new Rectangle(0, 0, _width, _height); }
        }

        private float CharWidth
        {
            get { return _format.FontSize * 0.6f + _format.LetterSpacing; }
        }

        /// <summary>The lines shown: one per line break, a multiline field wrapping words at its width
        /// less the 2-unit gutters.</summary>
        private List<string> Lines()
        {
            var lines = new List<string>();
            int perLine = System.Math.Max(1, (int)((_width - 4) / System.Math.Max(1, CharWidth)));
            foreach (var line in _text.Split('\n'))
            {
                if (!Multiline || line.Length <= perLine)
                {
                    lines.Add(line);
                    continue;
                }
                string current = "";
                foreach (var word in line.Split(' '))
                {
                    string next = current.Length == 0 ? word : current + " " + word;
                    if (next.Length > perLine && current.Length > 0)
                    {
                        lines.Add(current);
                        next = word;
                    }
                    current = next;
                }
                lines.Add(current);
            }
            return lines;
        }
    }
}
