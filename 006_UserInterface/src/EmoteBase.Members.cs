using System.Reflection;
using DB;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.HUD.Emotes
{
    partial class EmoteBase
    {
        /// <summary>The database handed in with the emote by SetData.</summary>
        protected Database db;

        /// <summary>The name of this clip's own method (sender, touch event) that a tap on the clip calls, as its
        /// holder sets it; null calls none.</summary>
        public string touchTapFunctionName;

        /// <summary>The option's slot in the emote options (1 to 8), as its holder numbers it.</summary>
        public int m_Id;

        /// <summary>Whether the clip is on screen.</summary>
        public bool isShowing
        {
            get { return Visible; }
        }

        /// <summary>Takes the clip off screen where it stands (it has no out animation of its own; instant or
        /// not, it stops and hides).</summary>
        public void Close(bool instant)
        {
            Stop();
            this.SetVisible(false);
        }

        /// <summary>Hangs the tap on the clip's method named by touchTapFunctionName (looked up at the tap).</summary>
        public void AddListeners()
        {
            TouchTap += CallTouchTapFunction;
        }

        public void RemoveListeners()
        {
            TouchTap -= CallTouchTapFunction;
        }

        private void CallTouchTapFunction(object sender, TouchEventArgs touchEvent)
        {
            if (string.IsNullOrEmpty(touchTapFunctionName))
                return;
            MethodInfo method = GetType().GetMethod(touchTapFunctionName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new[] { typeof(object), typeof(TouchEventArgs) }, null);
            method?.Invoke(this, new[] { sender, touchEvent });
        }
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
