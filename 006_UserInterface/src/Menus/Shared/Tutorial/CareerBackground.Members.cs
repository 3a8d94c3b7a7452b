namespace UserInterface.Menus.Shared.Tutorial
{
    partial class CareerBackground
    {
        public CareerBackground.BackgroundImageData BackgroundImage { get; set; }

        public class BackgroundImageData
        {
            public CareerBackground.BackgroundImageData.TextData text { get; set; }

            public class TextData
            {
                public int icon { get; set; }
            }
        }
    }
}
