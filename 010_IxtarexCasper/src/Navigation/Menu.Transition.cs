using System;

namespace Ixtarex.Casper.Navigation
{
    /// <summary>
    /// The part of Menu that MenuStack drives: a menu fades in with Show and out with Hide. A menu
    /// that animates calls TriggerShown and TriggerHidden when its animation ends; the base Show and
    /// Hide, a menu's plain show and hide, end the fade as soon as the override returns.
    /// </summary>
    public abstract partial class Menu
    {
        /// <summary>
        /// Set by the base Show and Hide, so a fade knows the menu has no animation of its own.
        /// </summary>
        private bool _plainTransition;
        private bool _transitionTriggered;

        /// <summary>
        /// Raised when the menu is shown: Shown under the name MenuStack waits for.
        /// </summary>
        public event MenuEventHandler OnShown
        {
            add => Shown += value;
            remove => Shown -= value;
        }

        /// <summary>
        /// Raised when the menu has faded out: Hidden under the name MenuStack waits for.
        /// </summary>
        public event MenuEventHandler OnFadedOut
        {
            add => Hidden += value;
            remove => Hidden -= value;
        }

        /// <summary>
        /// Whether Finalize has run, once, after the menu was first shown.
        /// </summary>
        public bool Finalized { get; private set; }

        /// <summary>
        /// Hands the push parameter to OnPush, then shows the menu.
        /// </summary>
        public void StartFadeInLong(object param = null)
        {
            _push?.Invoke(param);

            _plainTransition = _transitionTriggered = false;
            Shown += OnTransitionTriggered;
            Show();
            Shown -= OnTransitionTriggered;
            if (_plainTransition && !_transitionTriggered)
                TriggerShown();
        }

        /// <summary>
        /// Hides the menu; OnFadedOut follows when it is hidden.
        /// </summary>
        public void StartFadeOutLong()
        {
            _plainTransition = _transitionTriggered = false;
            Hidden += OnTransitionTriggered;
            Hide();
            Hidden -= OnTransitionTriggered;
            if (_plainTransition && !_transitionTriggered)
                TriggerHidden();
        }

        /// <summary>
        /// Marks the menu as finished after its first show.
        /// </summary>
        public new void Finalize()
        {
            Finalized = true;
        }

        /// <summary>
        /// Takes the menu out of its container.
        /// </summary>
        public void Remove()
        {
            RemoveFromParent();
        }

        /// <summary>
        /// Moves each object that Realign was called for since the last pass to the position those
        /// calls summed up, in menu units, less the offsets of its containers inside the menu. The
        /// totals then start again, so the next pass does not add to them.
        /// </summary>
        private void RealignMenu()
        {
            foreach (var pair in _resizedLayout)
            {
                var original = _originalLayout[pair.Key];
                float x = pair.Value.X - original.X;
                float y = pair.Value.Y - original.Y;
                for (var parent = pair.Key.Parent; parent != null && parent != this; parent = parent.Parent)
                {
                    x -= parent.X;
                    y -= parent.Y;
                }
                pair.Key.X = x;
                pair.Key.Y = y;
            }
            _resizedLayout.Clear();
        }

        private void OnTransitionTriggered(object sender)
        {
            _transitionTriggered = true;
        }
    }
}
