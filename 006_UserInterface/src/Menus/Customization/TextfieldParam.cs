/*
 * Lets menus switch options on and off on a text field. AddOption and RemoveOption both go through
 * Set. Set writes autoSize straight to the field; for any other option it edits the field's text
 * format and assigns it back. The extension block lets any Textfield hand out a new wrapper, or
 * itself as a DisplayObject. Neither keeps any state of its own.
 */
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Customization
{
    /// <summary>The options the customization menus turn on and off on a text field.</summary>
    public class TextfieldParam
    {
        /// <summary>
        /// Points the font shrinks by each time SMALL_FONT_SIZE is added, and grows by each time it
        /// is removed.
        /// </summary>
        private const int SMALL_FONT_STEP = 4;

        private readonly Textfield textfield;

        public TextfieldParam(Textfield textfield)
        {
            this.textfield = textfield;
        }

        public void AddOption(TextfieldOption option)
        {
            Set(option, true);
        }

        public void RemoveOption(TextfieldOption option)
        {
            Set(option, false);
        }

        private void Set(TextfieldOption option, bool on)
        {
            // A wrapper made on a null field ignores every option.
            if (textfield == null) return;
            if (option == TextfieldOption.AUTO_SIZE)
            {
                textfield.autoSize = on;
                return;
            }
            var format = textfield.TextFormat;
            switch (option)
            {
                case TextfieldOption.BOLD:
                    format.Bold = on;
                    break;
                case TextfieldOption.RIGHT:
                    // Removing RIGHT sets Left, not whatever alignment the field had before.
                    format.Align = on ? TextFormatAlign.Right : TextFormatAlign.Left;
                    break;
                case TextfieldOption.SMALL_FONT_SIZE:
                    // Adds and removes are not counted, so every call shifts the size again: a
                    // 20-point field becomes 16 after one add and 12 after two, and each remove
                    // gives back only 4.
                    format.FontSize += on ? -SMALL_FONT_STEP : SMALL_FONT_STEP;
                    break;
            }
            // The format is assigned back for every option except AUTO_SIZE, including options the
            // switch does not handle.
            textfield.TextFormat = format;
        }
    }

    /// <summary>A text field's options and the field as the clip the menus move.</summary>
    public static class TextfieldParamExtensions
    {
        extension(Textfield textfield)
        {
            // Each read builds a new wrapper; since it keeps no state, any two wrappers of one
            // field act the same.
            public TextfieldParam TextfieldParam => new TextfieldParam(textfield);

            public DisplayObject MovieClip => textfield;
        }
    }
}
