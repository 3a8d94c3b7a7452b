using System;
using System.Collections.Generic;

namespace UserInterface
{
    /// <summary>
    /// What the baseball menus (MenuPlus) use on the alert bridge: a window shown while the game waits (saving a
    /// customization), its close notice, and the characters-changed notice.
    /// </summary>
    public partial class AlertBridgeComponent
    {
        public EventHandler OnLoadCharactersChanged;

        /// <summary>Raised with the window that closed.</summary>
        public event Action<object> onClose;

        private readonly List<object> m_popUpStack = new List<object>();

        /// <summary>True from Show until StopWaiting.</summary>
        public bool IsWaiting { get; private set; }

        /// <summary>Shows the window and waits until the game is done with it.</summary>
        public void Show(object window)
        {
            m_popUpStack.Add(window);
            IsWaiting = true;
        }

        public void StopWaiting()
        {
            IsWaiting = false;
        }

        /// <summary>Drops the windows not yet closed.</summary>
        public void ClearPopUpStack()
        {
            m_popUpStack.Clear();
        }
    }
}
