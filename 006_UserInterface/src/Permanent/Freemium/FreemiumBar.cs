/*
 * Currency bar built from five FreemiumSet slots. Set assigns a currency to each slot and records
 * the slot by currency. Show and Hide are guarded by an owner string, so only the caller that
 * showed the bar can hide it. UpdateValues pushes counts from a FreemiumData into the slot labels,
 * and what it writes depends on the active Unity scene. The team-edit scene updates only ticket
 * shards. Other scenes update level-up coins, promotion tokens and ticket shards, then soft and
 * hard currency in the first two slots. HideBar clears isShown and disables the bar through Hide.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Display;
using Ixtarex.CasperUI;
using Ixtarex.Engine.UI.Flash.Display;
using System.Collections.Generic;
using Ixtarex.Casper.Extensions;
using Ixtarex.Casper.Debugging;
using Ixtarex.Engine.Debugging;
using Ixtarex.Engine.UI.Flash;
using Game;
using Ixtarex.Engine.DB;
using DB;
using UnityEngine.SceneManagement;
using UserInterface.Permanent.Common;
using Scenes = DB.Scenes;

namespace UserInterface.Permanent.Freemium
{
    public partial class FreemiumBar : PermanentBase, IFastAccess
    {
        public FreemiumSet currencySet1;
        public FreemiumSet currencySet2;
        public FreemiumSet currencySet3;
        public FreemiumSet currencySet4;
        public FreemiumSet currencySet5;

        /// <summary>
        /// Set to true by ShowBar and back to false by HideBar, separately from the owner string.
        /// </summary>
        private bool isShown;
        /// <summary>
        /// Name of the caller that last showed the bar; null when nobody holds it.
        /// </summary>
        private string owner;

        /// <summary>
        /// Filled by SetCurrency. A currency assigned to two slots maps to the slot set later.
        /// </summary>
        private Dictionary<FreemiumCurrency, FreemiumSet> setsDictionary;

        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FreemiumBar()
        {
            this.setsDictionary = new Dictionary<FreemiumCurrency, FreemiumSet>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Show(string owner)
        {
            // Repeated Show calls from the same owner return early, so calling Show("shop") twice
            // starts one tween. A different owner takes the bar over.
            if (this.owner == owner) return;
            this.owner = owner;

            // UpdateValues is passed as the tween's callback; that overload casts its data
            // argument to FreemiumData.
            this.Tween.TweenTo(1f, 0, UpdateValues).Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Hide(string owner, bool forceIt = false)
        {
            // Calls from anyone but the current owner are ignored. For example, while "shop" owns
            // the bar, Hide("inventory") returns without any change.
            if (owner != this.owner) return;
            this.owner = null;
            
            // forceIt hides at once. Otherwise an ease-out tween runs HideBar on completion.
            if(forceIt) HideBar(null, true);
            else this.Tween.TweenTo(0, .7f, CasperTween.EaseOut, HideBar).Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HideAll()

        {
            // Clears the owner no matter who held it, so the next Show from any caller goes ahead.
            this.owner = null;
            this.HideBar();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetSize(Stage stage)
        {
            // Positions the bar for the new stage before the base class applies its own sizing.
            UpdatePosition(stage);
            base.SetSize(stage);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ShowBar(FreemiumData data, bool autoHide = false)
        {
            // The flag and values are set before Show, so the labels already hold the new counts
            // when the bar is shown. With autoHide, the same fading hide as Hide is queued
            // afterwards.
            isShown = true;
            UpdateValues(data);
            this.Show();
            if (autoHide) this.Tween.TweenTo(0, .7f, CasperTween.EaseOut, HideBar).Start();
        }

        #region SET
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Set(CurrencySet set1, CurrencySet set2, CurrencySet set3, CurrencySet set4, CurrencySet set5)
        {
            // Slots are filled in order, set1 into currencySet1 and so on. ShowPreviousValues
            // relies on slots 1 and 2 for soft and hard currency.
            SetCurrency(currencySet1, set1);
            SetCurrency(currencySet2, set2);
            SetCurrency(currencySet3, set3);
            SetCurrency(currencySet4, set4);
            SetCurrency(currencySet5, set5);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetCurrency(FreemiumSet currencySet, CurrencySet set)
        {
            // Slots hidden by set.show are still registered in setsDictionary, so they keep
            // receiving value updates.
            currencySet.visible = set.show;
            setsDictionary[set.currency] = currencySet;
            currencySet.Set(set.currency, set.showButton, set.value);
        }
        #endregion

        #region UPDATE VALUES
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateValues(Tween tween, object data)
        {
            UpdateValues((FreemiumData)data);
        }

        /// <summary>
        /// Its signature matches a tween callback so it can be passed to TweenTo; both parameters
        /// are ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HideBar(Tween tween = null, object immediate = null)
        {
            isShown = false;
            this.Hide();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateValues(FreemiumData data)
        {
            // The scene build index, cast to the Scenes enum, selects the update path.
            if ((Scenes)SceneManager.GetActiveScene().buildIndex == Scenes.TEAM_EDIT)
            {
                if (setsDictionary != null)
                {
                    FreemiumSet ticket;
                    if (setsDictionary.TryGetValue(FreemiumCurrency.TICKET_SHARD, out ticket))
                    {
                        // In team edit only ticket shards change, written from the previous count
                        // to the current one.
                        UpdateValue(ticket, data.previousTicketShards, data.currentTicketShards);
                    }
                }
            }
            else
            {
                if (setsDictionary != null)
                {
                    FreemiumSet level;
                    if (setsDictionary.TryGetValue(FreemiumCurrency.LEVEL_UP_COIN, out level))
                    {
                        // Current values are written first. ShowPreviousValues then writes the
                        // previous counts for level-up coins, promotion tokens and ticket shards,
                        // so those counters end at their previous values. Slots 1 and 2 end at the
                        // current soft and hard currency.
                        UpdateValue(level, data.currentLevelUpCoins);
                    }

                    FreemiumSet promo;
                    if (setsDictionary.TryGetValue(FreemiumCurrency.PROMOTION_TOKEN, out promo))
                    {
                        UpdateValue(promo, data.previousPromotionTokens, data.currentPromotionTokens);
                    }

                    FreemiumSet ticket;
                    if (setsDictionary.TryGetValue(FreemiumCurrency.TICKET_SHARD, out ticket))
                    {
                        UpdateValue(ticket, data.currentTicketShards);
                    }
                } 
                this.ShowPreviousValues(data);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateValue(FreemiumSet set, int previousValue, int currentValue)
        {
            // Writes the previous count, then the current one. Each write starts a label tween,
            // and the stored counter ends at currentValue.
            set.label.Counter = previousValue;
            set.label.Counter = currentValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowPreviousValues(FreemiumData data)
        {
            FreemiumSet lvlSet;
            if (setsDictionary.TryGetValue(FreemiumCurrency.LEVEL_UP_COIN, out lvlSet))
            {
                lvlSet.label.Counter = data.previousLevelUpCoins;
            }

            FreemiumSet promoSet;
            if (setsDictionary.TryGetValue(FreemiumCurrency.PROMOTION_TOKEN, out promoSet))
            {
                promoSet.label.Counter = data.previousPromotionTokens;
            }

            FreemiumSet ticketSet;
            if (setsDictionary.TryGetValue(FreemiumCurrency.TICKET_SHARD, out ticketSet))
            {
                ticketSet.label.Counter = data.previousTicketShards;
            }

            // Writes soft currency to slot 1 and hard currency to slot 2, whatever currency Set
            // assigned to those slots.
            UpdateValue(currencySet1, data.currentSC);
            UpdateValue(currencySet2, data.currentHC);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateValue(FreemiumSet set, int value)
        {
            set.label.Counter = value;
        }
        #endregion

        #region HELPERS
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdatePosition(Stage stage)
        {
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
