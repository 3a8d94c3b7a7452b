using DB;

namespace UserInterface.Menus.Shared.Tutorial
{
    partial class PitchingControllerButtonsLayout
    {
        public void SetLanguage()
        {
        }

        public bool IsVisible { get { return Visible; } set { Visible = value; } }

        public PitchingControllerButtonsLayout.BgData bg { get; set; }

        public PitchingControllerButtonsLayout.GamePadData gamePad { get; set; }

        public PitchingControllerButtonsLayout.TouchFasterLogoLayoutData touchFasterLogoLayout { get; set; }

        public class BgData
        {
            public PitchingControllerButtonsLayout.BgData.ImageData image { get; set; }

            public class ImageData
            {
                public object image { get; set; }
            }
        }

        public class GamePadData
        {
            public PitchingControllerButtonsLayout.GamePadData.ImageData image { get; set; }

            public class ImageData
            {
                public object spriteAtlas { get; set; }

                public string spriteName { get; set; }
            }
        }

        public class TouchFasterLogoLayoutData
        {
            public Database Database { get; set; }
        }
    }
}
