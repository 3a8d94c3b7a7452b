using System;
using System.Collections.Generic;
using Ixtarex.Casper.Interaction;

namespace UserInterface.Menus.Options
{
    /// <summary>A listener of the scroller's events that is handed the pane the scroller moves (the tips help syncs
    /// its arrows with it); the scroller raises them itself, so the pane handed is null.</summary>
    public partial class Scroller
    {
        private readonly Dictionary<(string, Action<ScrollPane>), Action<Ixtarex.Engine.UI.Flash.Display.MovieClip>> paneListeners =
            new Dictionary<(string, Action<ScrollPane>), Action<Ixtarex.Engine.UI.Flash.Display.MovieClip>>();

        public void AddEventListener(string type, Action<ScrollPane> handler)
        {
            Action<Ixtarex.Engine.UI.Flash.Display.MovieClip> listener = clip => handler(clip as ScrollPane);
            paneListeners[(type, handler)] = listener;
            AddEventListener(type, listener);
        }

        public void RemoveEventListener(string type, Action<ScrollPane> handler)
        {
            Action<Ixtarex.Engine.UI.Flash.Display.MovieClip> listener;
            if (paneListeners.Remove((type, handler), out listener))
                RemoveEventListener(type, listener);
        }
    }
}
