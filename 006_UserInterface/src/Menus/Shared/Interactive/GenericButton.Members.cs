using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.Interactive
{
    partial class GenericButton
    {
        public Textfield FindChildInMovieClip<T>(string value0)
        {
            return default;
        }

        public GenericButton.CButtonData cButton { get; set; }

        public class CButtonData
        {
            public const int STATE_DISABLED = 0;

            public const int STATE_ROLLOVER = 1;

            public const int STATE_SELECTED = 2;

            public object STATE_NORMAL { get; set; }
        }
    }
}
