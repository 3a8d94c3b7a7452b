// Stand-in: more of the engine's Flash text field: text colour, word wrap, vertical alignment and the
// anti-spill setting (how the renderer keeps glyph edges from bleeding); they keep their values, and
// the colour is the colour of the field's format.
namespace Ixtarex.Engine.UI.Flash.Text
{
    public enum AntiSpillType
    {
        None,
        ENABLED,
        Quality0,
        BitmapCorrector,
    }

    public enum TextFormatVAlign
    {
        TOP,
        MIDDLE,
        BOTTOM,
    }

    public partial class Textfield
    {
        public AntiSpillType AntiSpillType { get; set; }

        public bool WordWrap { get; set; }

        public TextFormatVAlign VAlign { get; set; }

        /// <summary>The colour of the text (0xRRGGBB).</summary>
        public uint TextColor
        {
            get { return _format.Color; }
            set { _format.Color = value; }
        }

        public Color32 TextColor32
        {
            get { return Color32.FromARGB(_format.Color); }
            set { _format.Color = value.ToARGB(); }
        }

        /// <summary>The name of the colour matrix preset the renderer applies to the field (kept).</summary>
        public string Applycolormatrix { get; set; }

        /// <summary>The woven constructor's factory: a new text field for the owner's field of that name.</summary>
        public static Textfield FastCreate(Ixtarex.Aspects.IFastAccess owner, string ownerType, string field, int level)
        {
            return new Textfield { Name = field };
        }
    }
}
