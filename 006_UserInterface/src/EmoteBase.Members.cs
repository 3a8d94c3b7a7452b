using DB;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.HUD.Emotes
{
    partial class EmoteBase
    {
        /// <summary>The database handed in with the emote by SetData.</summary>
        protected Database db;
    }

    /// <summary>The empty label of an emote option: a tap on it chooses the option.</summary>
    public class EmoteEmpty : MovieClip
    {
        public event System.Action OnOptionSelect;

        public EmoteEmpty()
        {
            TouchTap += (sender, e) => OnOptionSelect?.Invoke();
        }
    }
}
