/*
 * Builds a text display on MovieClip around a wrapped Textfield, and tracks its bounds, an
 * optional background sprite and separate width and height adjustment modes. Styling can arrive in
 * one batch through the nested Format class, whose options are all nullable, or through individual
 * setters on the box itself. Both constructors and Reformat accept a Format. Text input reaches
 * callers through the TextInput event, which uses the single-string TextInputHandler delegate. A
 * static table, filled once in the static constructor, pairs keys made of a font name and a number
 * with integer values.
 */
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Engine.UI.Flash.Text;
using System;
using System.Collections.Generic;

namespace Ixtarex.Casper.Text
{
    public class TextBox : MovieClip
    {
        /// <summary>
        /// Width and height each keep their own mode, in _widthAdjustment and _heightAdjustment, so
        /// the two axes can use different modes.
        /// </summary>
        public enum AdjustmentType
        {
            None,
            FitToText,
            ContainText
        }

        public delegate void TextInputHandler(string text);

        /// <summary>
        /// Every option is nullable, and fontName already is as a string. A Format can therefore
        /// leave any setting at null, which stays distinct from concrete values such as 0 or false.
        /// All of its properties are write-only.
        /// </summary>
        public class Format
        {
            private string fontName;
            private int? fontSize;
            private uint? color;
            private TextFormatAlign? align;
            private AdjustmentType? widthAdjustment;
            private AdjustmentType? heightAdjustment;
            private int? leading;
            private int? letterSpacing;
            private bool? html;
            private bool? multiline;

            public string FontName { set { } }
            public int? FontSize { set { } }
            public uint? Color { set { } }
            public TextFormatAlign? Align { set { } }
            public AdjustmentType? WidthAdjustment { set { } }
            public AdjustmentType? HeightAdjustment { set { } }
            public int? Leading { set { } }
            public int? LetterSpacing { set { } }
            public bool? Html { set { } }
            public bool? Multiline { set { } }
        }

        /// <summary>
        /// Static and readonly: the reference is assigned once, in the static constructor, which
        /// the runtime runs before the type is first used. Every TextBox shares this one table.
        /// </summary>
        private static readonly Dictionary<string, int> textHeightMap;

        /// <summary>
        /// Readonly, so the wrapped Textfield can only be assigned in a constructor and stays the
        /// same for the life of the box.
        /// </summary>
        private readonly Textfield _textField;
        private TextFormat _textFormat;
        private Rectangle _bounds;
        private Sprite _background;
        private bool _sizeDirty;
        private AdjustmentType _widthAdjustment;
        private AdjustmentType _heightAdjustment;
        private float _width;
        private float _height;
        private string _text;
        private bool _editing;
        private TextInputHandler _onTextInput;

        /// <summary>
        /// Uses explicit add and remove accessors instead of a field-like event; _onTextInput is
        /// the delegate field of the matching type.
        /// </summary>
        public event TextInputHandler TextInput
        {
            add { }
            remove { }
        }

        public Textfield TextField { get; }

        /// <summary>
        /// Takes an existing Textfield; the Format is optional and defaults to null.
        /// </summary>
        public TextBox(Textfield textfield, Format format = null)
        {
        }

        public TextBox(Format format = null)
        {
        }

        public void Reformat(Format format)
        {
        }

        public TextfieldType Type { set { } }

        public float TextWidth { get; }
        public float TextHeight { get; }
        public uint BackgroundColor { set { } }
        public bool Html { set { } }
        public int MaxChars { set { } }
        public string Restrict { set { } }
        public AdjustmentType WidthAdjustment { set { } }
        public AdjustmentType HeightAdjustment { set { } }

        /// <summary>
        /// Width and Height override the MovieClip members with setters only; _width and _height
        /// are float fields of the matching type.
        /// </summary>
        public override float Width
        {
            set { }
        }

        public override float Height
        {
            set { }
        }

        public string Text { set { } }
        public string FontName { set { } }
        public int FontSize { set { } }
        public uint Color { set { } }
        public TextFormatAlign Align { set { } }
        public int Leading { set { } }
        public int LetterSpacing { set { } }
        public bool Multiline { set { } }

        private void ApplyFormat(Format format)
        {
        }

        private void OnDown(object sender, TouchEventArgs e)
        {
        }

        private void OnRemovedFromStage(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Both parameters default to null, so the method can be called with no arguments as well
        /// as serve as a touch handler.
        /// </summary>
        private void OnStageDown(object sender = null, TouchEventArgs e = null)
        {
        }

        private void OnFocusIn(object sender, FocusEventArgs e)
        {
        }

        private void OnFocusOut(object sender, FocusEventArgs e)
        {
        }

        private void OnTextInput(object sender, EventArgs e)
        {
        }

        private void Resize()
        {
        }

        static TextBox()
        {
            // Each key joins a font name to a number: Chewy16 maps to 31 and Chewy34 maps to 67.
            // Within each of the three fonts, the value rises strictly as the key's number rises.
            // Indexing with a key that isn't listed, such as TitanOne16, throws
            // KeyNotFoundException, while TryGetValue returns false for it.
            textHeightMap =
                new Dictionary<string, int>
                {
                    {"Special_Elite18", 21},
                    {"Special_Elite20", 25},
                    {"Special_Elite22", 29},
                    {"Special_Elite26", 36},
                    {"Special_Elite28", 39},
                    {"Special_Elite30", 42},
                    {"Special_Elite32", 45},
                    {"Special_Elite36", 50},
                    {"Special_Elite40", 54},
                    {"TitanOne14", 23},
                    {"TitanOne18", 29},
                    {"TitanOne20", 32},
                    {"TitanOne22", 35},
                    {"TitanOne26", 42},
                    {"TitanOne28", 44},
                    {"TitanOne30", 49},
                    {"TitanOne32", 52},
                    {"TitanOne36", 59},
                    {"TitanOne40", 62},
                    {"Chewy16", 31},
                    {"Chewy20", 38},
                    {"Chewy22", 43},
                    {"Chewy24", 46},
                    {"Chewy26", 50},
                    {"Chewy28", 54},
                    {"Chewy30", 58},
                    {"Chewy32", 62},
                    {"Chewy34", 67}
                };
        }

        private void CheckHeightMapping(string key)
        {
        }

        private void DrawBackground()
        {
        }
    }
}
