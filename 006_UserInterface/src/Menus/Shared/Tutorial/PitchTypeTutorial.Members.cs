/*
 * Holds the pitch for a pitch-type tutorial page, a text slot for its type, and an image slot
 * whose spriteName is untyped. No property is initialized, so pitchType, pitchTypeImg and its
 * image are null until assigned.
 */
namespace UserInterface.Menus.Shared.Tutorial
{
    partial class PitchTypeTutorial
    {
        public PitchData pitch { get; set; }

        public PitchTypeTutorial.PitchTypeData pitchType { get; set; }

        public PitchTypeTutorial.PitchTypeImgData pitchTypeImg { get; set; }

        public class PitchTypeData
        {
            public object text { get; set; }
        }

        public class PitchTypeImgData
        {
            public PitchTypeTutorial.PitchTypeImgData.ImageData image { get; set; }

            public class ImageData
            {
                public object spriteName { get; set; }
            }
        }
    }
}
