using DB;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Options
{
    /// <summary>A tip's button: its title (the text of the tip's title key) in its title field, which SetSize
    /// fills and fits the button to.</summary>
    public class TipButton : MovieClip
    {
        /// <summary>The help section (HelpMenu tab index) each tip id opens on; the tips' data fills it.</summary>
        public static readonly System.Collections.Generic.Dictionary<int, int> tipMapping = new System.Collections.Generic.Dictionary<int, int>();

        public Textfield title;

        public TipButton(Tip tip)
        {
            Tip = tip;
        }

        public Tip Tip { get; }

        public string TitleText
        {
            get { return Tip == null ? string.Empty : new LocId(Tip.m_title).GetLocalizedString().Text; }
        }

        public void SetSize()
        {
            if (title == null)
                return;
            title.Text = TitleText;
            Width = title.Width;
        }
    }
}
