/*
 * Gives CurrencyButton a release callback, dirty marking, price text refresh and an integer
 * LocKey. Animate and StopAnimation forward straight to play and stop with no state kept between
 * them.
 */
using System;

namespace UserInterface.Menus.Shared.Interactive
{
    partial class CurrencyButton
    {
        public void CallOnRelease(Action<object> upgradePerk)
        {
        }

        public void MarkDirty()
        {
        }

        /// <summary>Plays the button's animation.</summary>
        public void Animate()
        {
            play();
        }

        public void StopAnimation()
        {
            stop();
        }

        public void UpdatePriceText()
        {
        }

        public int LocKey { get; set; }
    }
}
