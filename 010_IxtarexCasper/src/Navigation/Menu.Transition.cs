using System;
using Ixtarex.Engine.UI.Animation;

namespace Ixtarex.Casper.Navigation
{
    /// <summary>
    /// The part of Menu that MenuStack drives: a menu fades in with Show and out with Hide. A menu
    /// that animates calls TriggerShown and TriggerHidden when its animation ends; the base Show and
    /// Hide, a menu's plain show and hide, end the fade by themselves. OnShown and OnFadedOut follow
    /// on the next tick, as MenuStack subscribes to them only after it has started the fade.
    /// </summary>
    public abstract partial class Menu
    {
        private enum Transition
        {
            None,
            FadeIn,
            FadeOut,
        }

        /// <summary>
        /// Set by the base Show and Hide, so a fade knows the menu has no animation of its own.
        /// </summary>
        private bool _plainTransition;
        private Transition _transition;
        private bool _transitionEnding;

        /// <summary>
        /// Raised once the menu has faded in.
        /// </summary>
        public event MenuEventHandler OnShown;

        /// <summary>
        /// Raised once the menu has faded out.
        /// </summary>
        public event MenuEventHandler OnFadedOut;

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
            StartTransition(Transition.FadeIn);
        }

        /// <summary>
        /// Hides the menu.
        /// </summary>
        public void StartFadeOutLong()
        {
            StartTransition(Transition.FadeOut);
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

        private void StartTransition(Transition transition)
        {
            _transition = transition;
            _plainTransition = false;
            Shown -= OnTransitionTriggered;
            Hidden -= OnTransitionTriggered;
            if (transition == Transition.FadeIn)
            {
                Shown += OnTransitionTriggered;
                Show();
            }
            else
            {
                Hidden += OnTransitionTriggered;
                Hide();
            }
            if (_plainTransition)
                OnTransitionTriggered(this);
        }

        private void OnTransitionTriggered(object sender)
        {
            Shown -= OnTransitionTriggered;
            Hidden -= OnTransitionTriggered;
            if (_transitionEnding)
                return;
            _transitionEnding = true;
            Ticker.Instance.Tick += EndTransition;
        }

        private void EndTransition(object sender, EventArgs e)
        {
            Ticker.Instance.Tick -= EndTransition;
            _transitionEnding = false;
            var transition = _transition;
            _transition = Transition.None;
            if (transition == Transition.FadeIn)
                OnShown?.Invoke(this);
            else if (transition == Transition.FadeOut)
                OnFadedOut?.Invoke(this);
        }
    }
}
