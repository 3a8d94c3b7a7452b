/*
 * Button derived from AcceptAudioButton that records which currency its bar slot represents.
 * FreemiumSet.Set fills the currency only when the button is made visible.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper.Utils;
using Ixtarex.CasperUI;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.UserInterface.Control;

namespace UserInterface.Permanent.Freemium
{
    public class FreemiumBarButton : AcceptAudioButton, IFastAccess
    {
        /// <summary>
        /// Public field, readable by any code holding the button. Set is the only method here that
        /// writes it.
        /// </summary>
        public FreemiumCurrency freemiumCurrency;

        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FreemiumBarButton()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Set(FreemiumCurrency freemiumCurrency)
        {
            this.freemiumCurrency = freemiumCurrency;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
