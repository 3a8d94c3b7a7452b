namespace UserInterface.Menus.Shared
{
    /// <summary>The help menu's tabs (Options/HelpMenu): a title and a subtitle, and the background fitted to the
    /// longer of the two.</summary>
    partial class OptionTab
    {
        public string Title { get; private set; } = string.Empty;

        public string Subtitle { get; private set; } = string.Empty;

        /// <summary>The width the background is fitted to (the longer text, in characters).</summary>
        public int BackgroundLength { get; private set; }

        public void SetTitle(string title)
        {
            Title = title ?? string.Empty;
        }

        public void SetSubtitle(string subtitle)
        {
            Subtitle = subtitle ?? string.Empty;
        }

        public void ResizeBackground()
        {
            BackgroundLength = System.Math.Max(Title.Length, Subtitle.Length);
        }
    }
}
