namespace UserInterface.Menus.Shared.Tutorial
{
    partial class PitchingThrowControllerButtonsLayout
    {
        public void SetLanguage()
        {
        }

        public bool IsVisible { get { return Visible; } set { Visible = value; } }

        public PitchingThrowControllerButtonsLayout.BgData bg { get; set; }

        public PitchingThrowControllerButtonsLayout.GamePadData gamePad { get; set; }

        public class BgData
        {
            public PitchingThrowControllerButtonsLayout.BgData.ImageData image { get; set; }

            public class ImageData
            {
                public object image { get; set; }
            }
        }

        public class GamePadData
        {
            public PitchingThrowControllerButtonsLayout.GamePadData.ImageData image { get; set; }

            public class ImageData
            {
                public object spriteAtlas { get; set; }

                public string spriteName { get; set; }
            }
        }
    }
}
