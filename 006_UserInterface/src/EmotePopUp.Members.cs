using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.HUD.Emotes
{
    partial class EmotePopUp
    {
        /// <summary>Writes the sender's name into the popup's name label; the emote's own frame (SetData) shows
        /// its message.</summary>
        private void MySetLoc(string playerName, DB.Emotes emote, PlayerName label)
        {
            label?.tf.SetText(playerName ?? string.Empty);
        }
    }

    /// <summary>The name label of an emote popup: the clip named "label" of its animation, holding the text field.</summary>
    public class PlayerName : MovieClip
    {
        public Textfield tf;
    }
}
