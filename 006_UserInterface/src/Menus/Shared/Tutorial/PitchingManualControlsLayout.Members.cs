namespace UserInterface.Menus.Shared.Tutorial
{
    partial class PitchingManualControlsLayout
    {
        public object SetInfo(object value0)
        {
            return default;
        }

        public bool IsVisible { get; set; }

        public PitchingManualControlsLayout.IconData icon { get; set; }

        public class IconData
        {
            public void Play()
            {
            }

            public void SetFrame(string value0)
            {
            }
        }
    }
}
