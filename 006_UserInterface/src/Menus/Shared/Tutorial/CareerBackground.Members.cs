/*
 * Unlike most tutorial holders here, both levels are built by property initializers. A new
 * CareerBackground can therefore read or set BackgroundImage.text.icon at once, with icon starting
 * at 0.
 */
namespace UserInterface.Menus.Shared.Tutorial
{
    partial class CareerBackground
    {
        public CareerBackground.BackgroundImageData BackgroundImage { get; set; } = new CareerBackground.BackgroundImageData();

        public class BackgroundImageData
        {
            public CareerBackground.BackgroundImageData.TextData text { get; set; } = new CareerBackground.BackgroundImageData.TextData();

            public class TextData
            {
                public int icon { get; set; }
            }
        }
    }
}
