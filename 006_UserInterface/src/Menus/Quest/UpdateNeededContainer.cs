/*
 * Shows a localized notice that new goals are available. SetText fills the text and leaves the
 * container hidden until Show(true) is called.
 */
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Quest
{
    public partial class UpdateNeededContainer : MovieClip
    {
        public MovieClip _updateNeededBg;
        public MovieClip _updateNeededArrows;
        public Textfield _updateNeededTf;

        public void SetText()
        {
            Language language = Language.Get("INTERFACE_MAIN_GAME");
            string content = language["new_goals_are_available"];
            this._updateNeededTf.setText(content);
            this.Show(false);
        }

        /// <summary>
        /// Only toggles visibility.
        /// </summary>
        public void Show(bool doShow)
        {
            this.Visible = doShow;
        }
    }
}
