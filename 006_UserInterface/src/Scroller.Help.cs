using System;
using Ixtarex.Casper.Interaction;

namespace UserInterface.Menus.Options
{
    /// <summary>A listener of the scroller's events that is handed the pane the scroller moves (the tips help syncs
    /// its arrows with it); the scroller raises them itself, so the pane handed is null.</summary>
    public partial class Scroller
    {
        public void AddEventListener(string type, Action<ScrollPane> handler)
        {
            AddListener(type, handler, (sender, e) => handler(sender as ScrollPane));
        }

        public void RemoveEventListener(string type, Action<ScrollPane> handler)
        {
            RemoveListener(type, handler);
        }
    }
}
