/*
 * Icon that shows one currency graphic out of five child clips. On first use SetIcon builds a
 * currency-to-clip map and attaches a streak effect to each clip for when it is added to the
 * stage. It then makes only the requested clip visible.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper.Animation;
using Ixtarex.CasperUI;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.VFX;
using UnityEngine;

namespace UserInterface.Permanent.Freemium
{
    public class CurrencyIcon : MovieClip, IFastAccess
    {
        public MovieClip softCurrency;
        public MovieClip hardCurrency;
        public MovieClip levelUp;
        public MovieClip promotion;
        public MovieClip ticket;
        /// <summary>
        /// Null until the first SetIcon call. Because it is created only once, the streak callbacks
        /// are attached once per icon.
        /// </summary>
        private Dictionary<FreemiumCurrency, MovieClip> currencyFrames;

        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CurrencyIcon()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetIcon(FreemiumCurrency freemiumCurrency)
        {
            if (null == this.currencyFrames)
            {
                // One shared callback: it adds a simple streak with CommonPanels.StepOneTime and
                // 0.9f to whichever clip reaches the stage.
                Action<DisplayObject> action = delegate (DisplayObject icon)
                {
                    VFXStreakManager.AddSimpleStreak(icon as MovieClip, CommonPanels.StepOneTime, 0.9f);
                };

                this.currencyFrames = new Dictionary<FreemiumCurrency, MovieClip>
                {
                    { FreemiumCurrency.SC, this.softCurrency },
                    { FreemiumCurrency.HC, this.hardCurrency },
                    { FreemiumCurrency.LEVEL_UP_COIN, this.levelUp },
                    { FreemiumCurrency.PROMOTION_TOKEN, this.promotion },
                    { FreemiumCurrency.TICKET_SHARD, this.ticket }
                };

                foreach(var item in this.currencyFrames)
                {
                    item.Value.OnAddedToStage(action);
                }
            }

            // When the currency is in the map, exactly one clip stays visible. For example,
            // SetIcon(HC) shows hardCurrency and hides the other four. A currency outside the five
            // keys hides all of them.
            foreach (var item in this.currencyFrames)
            {
                item.Value.visible = item.Key == freemiumCurrency;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
