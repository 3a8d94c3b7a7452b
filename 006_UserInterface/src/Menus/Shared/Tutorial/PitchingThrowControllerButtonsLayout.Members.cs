/*
 * Holds the throw-controls layout's background and gamepad images and a SetLanguage call with an
 * empty body. Property initializers build bg, gamePad and both image objects, so a new instance
 * can reach bg.image.image or gamePad.image.spriteName without null checks. Only those leaf values
 * start null.
 */
namespace UserInterface.Menus.Shared.Tutorial
{
    partial class PitchingThrowControllerButtonsLayout
    {
        public void SetLanguage()
        {
        }


        public PitchingThrowControllerButtonsLayout.BgData bg { get; set; } = new PitchingThrowControllerButtonsLayout.BgData();

        public PitchingThrowControllerButtonsLayout.GamePadData gamePad { get; set; } = new PitchingThrowControllerButtonsLayout.GamePadData();

        public class BgData
        {
            public PitchingThrowControllerButtonsLayout.BgData.ImageData image { get; set; } = new PitchingThrowControllerButtonsLayout.BgData.ImageData();

            public class ImageData
            {
                public object image { get; set; }
            }
        }

        public class GamePadData
        {
            public PitchingThrowControllerButtonsLayout.GamePadData.ImageData image { get; set; } = new PitchingThrowControllerButtonsLayout.GamePadData.ImageData();

            /// <summary>
            /// This differs from BgData.ImageData: it carries an untyped atlas and a string sprite
            /// name instead of one untyped image.
            /// </summary>
            public class ImageData
            {
                public object spriteAtlas { get; set; }

                public string spriteName { get; set; }
            }
        }
    }
}
