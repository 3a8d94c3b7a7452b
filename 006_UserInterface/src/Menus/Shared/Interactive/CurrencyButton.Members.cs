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

        public void StopAnimation()
        {
        }

        public void UpdatePriceText()
        {
        }

        public int LocKey { get; set; }
    }
}
