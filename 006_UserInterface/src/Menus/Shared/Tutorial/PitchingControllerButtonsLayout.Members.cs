/*
 * Holds the pitching-controls layout's background and gamepad images, a touchFasterLogoLayout that
 * carries a Database, and a SetLanguage call with an empty body. Initializers create every wrapper
 * level when the layout is constructed, so bg.image, gamePad.image and touchFasterLogoLayout are
 * never null on a fresh instance. The leaf values (image, spriteAtlas, spriteName and Database)
 * start null.
 */
using DB;

namespace UserInterface.Menus.Shared.Tutorial
{
    partial class PitchingControllerButtonsLayout
    {
        public void SetLanguage()
        {
        }


        public PitchingControllerButtonsLayout.BgData bg { get; set; } = new PitchingControllerButtonsLayout.BgData();

        public PitchingControllerButtonsLayout.GamePadData gamePad { get; set; } = new PitchingControllerButtonsLayout.GamePadData();

        public PitchingControllerButtonsLayout.TouchFasterLogoLayoutData touchFasterLogoLayout { get; set; } = new PitchingControllerButtonsLayout.TouchFasterLogoLayoutData();

        public class BgData
        {
            public PitchingControllerButtonsLayout.BgData.ImageData image { get; set; } = new PitchingControllerButtonsLayout.BgData.ImageData();

            public class ImageData
            {
                public object image { get; set; }
            }
        }

        public class GamePadData
        {
            /// <summary>
            /// This ImageData is a different type from the background's: it carries an untyped
            /// atlas and a string sprite name rather than one untyped image.
            /// </summary>
            public PitchingControllerButtonsLayout.GamePadData.ImageData image { get; set; } = new PitchingControllerButtonsLayout.GamePadData.ImageData();

            public class ImageData
            {
                public object spriteAtlas { get; set; }

                public string spriteName { get; set; }
            }
        }

        /// <summary>
        /// The wrapper exists from construction, but its Database is null until assigned.
        /// </summary>
        public class TouchFasterLogoLayoutData
        {
            public Database Database { get; set; }
        }
    }
}
