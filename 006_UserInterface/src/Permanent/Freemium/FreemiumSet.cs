/*
 * One slot of the freemium bar, combining a currency icon, a counting label and an optional
 * button. Set configures all three for a currency. Show toggles only the icon and label, while
 * Hide hides the whole slot.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper.Tools;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Permanent.Freemium
{
    public class FreemiumSet : MovieClip, IFastAccess
    {
        public CurrencyIcon icon;
        public FreemiumBarLabel label;
        public FreemiumBarButton button;

        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FreemiumSet()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Set(FreemiumCurrency freemiumCurrency, bool showButton = false, int value = 0)
        {
            icon.SetIcon(freemiumCurrency);
            // Auto-size is switched off on the text field before any counts are written to it.
            label.label.DisableAutoSize();

            // The button is hidden whenever showButton is false, and it receives its currency only
            // when shown.
            button.visible = showButton;
            if (showButton) 
            {
                button.Set(freemiumCurrency);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Show(bool value = true)
        {
            // Leaves the button and the slot's own visibility untouched; Show(false) hides only
            // the icon and label.
            this.icon.visible = value;
            this.label.visible = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Hide()
        {
            this.visible = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
