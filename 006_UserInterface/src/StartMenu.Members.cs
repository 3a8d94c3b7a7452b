using Ixtarex.Engine.UI.Flash.Display;
using System;

namespace UserInterface.Menus.Options
{
    partial class StartMenu
    {
        public void AddOverlay(CurrencySpendMenu currencySpendMenu, object obj)
        {
        }

        public void FitMCIntoScreen(MovieClip _slantsLeftBackground, float firstLicenseScaleY, float value2)
        {
        }

        public StartMenu.GetAsINavMenuResult GetAsINavMenu()
        {
            return default;
        }

        public object PreviousMenu { get; set; }

        public object runAssets { get; set; }

        public Type type { get; set; }

        public class GetAsINavMenuResult
        {
            public object PreviousMenu { get; set; }
        }
    }
}
