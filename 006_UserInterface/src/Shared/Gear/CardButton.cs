/*
 * Drives a gear card button. The constructor wraps the card's text fields and sizes its hit area.
 * SetData fills the icon, rarity frames, name, level and progress from a CardData and decides
 * whether the card is unlocked. The State setter tints the art from the button state and that
 * Unlocked flag, so SetData sets Unlocked before it reassigns State. The IFastAccess members read
 * and write the named fields through integer tokens, which __ExpandFastAccessData hands out from a
 * lazily built map.
 */
using BridgeTypes;
using Ixtarex.Aspects;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Text;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.Localization;
using SharedComponents.UserInterface.Text;
using SharedComponents.UserInterface.Utils;

namespace UserInterface.Shared.Gear
{
    public class CardButton : Button, IFastAccess
    {
        /// <summary>
        /// The State setter has no case for this value, so "locked" falls into its default branch
        /// like any other unrecognized state.
        /// </summary>
        public const string StateLocked = "locked";

        /// <summary>
        /// Starts true and is recomputed by every SetData call; because the State setter reads it,
        /// a card that has never received data tints as unlocked.
        /// </summary>
        public bool Unlocked { get; private set; } = true;

        private TextBox _txtLevelNo;
        private LocalizedTextBox _txtProgress;
        private LocalizedTextBox _txtUnlock;
        private LocalizedTextBox _txtItemName;

        /// <summary>
        /// Field-name to token table shared by all instances; it is created by the first
        /// __ExpandFastAccessData call.
        /// </summary>
        private static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;

        public MovieClip gearType;
        public CardIconOverlay cardIconOverlay;
        public MovieClip progressBar;
        public MovieClip itemSelected;
        public MovieClip txtLevelNo;
        public CardIcon icon;

        #region IFastAccess
        /// <summary>
        /// Only level 0 is handled; a call for any deeper level returns without effect. Tokens 14
        /// to 17 go through the property setters, so token 14 also rebuilds HitRect and token 15
        /// re-tints the card.
        /// </summary>
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            if (level > 0) return;
            switch (token)
            {
                case 1: this.gearType = (MovieClip)value; break;
                case 2: this.cardIconOverlay = (CardIconOverlay)value; break;
                case 3: this.progressBar = (MovieClip)value; break;
                case 4: this.itemSelected = (MovieClip)value; break;
                case 5: this.txtLevelNo = (MovieClip)value; break;
                case 6: this.icon = (CardIcon)value; break;
                case 7: this._txtLevelNo = (TextBox)value; break;
                case 8: this._txtProgress = (LocalizedTextBox)value; break;
                case 9: this._txtUnlock = (LocalizedTextBox)value; break;
                case 10: this._txtItemName = (LocalizedTextBox)value; break;
                case 11: this._collapsed = (float)value; break;
                // Width and Height have only getters, so their tokens are accepted and dropped.
                case 12:
                case 13: break;
                case 14: this.Collapsed = (float)value; break;
                case 15: this.State = (string)value; break;
                case 16: this.Data = (CardData)value; break;
                case 17: this.Unlocked = (bool)value; break;
                default: throw new Ixtarex.Aspects.FastAccessException(token);
            }
        }

        /// <summary>
        /// Returns the value behind a token at level 0 and null for any deeper level; an unknown
        /// token throws FastAccessException.
        /// </summary>
        object IFastAccess.GetFastValue(int token, int level)
        {
            if (level > 0) return null;
            else
            {
                switch (token)
                {
                    // The State token breaks out of the switch, so reading it returns the null
                    // below.
                    case 15: break;
                    case 1: return this.gearType;
                    case 2: return this.cardIconOverlay;
                    case 3: return this.progressBar;
                    case 4: return this.itemSelected;
                    case 5: return this.txtLevelNo;
                    case 6: return this.icon;
                    case 7: return this._txtLevelNo;
                    case 8: return this._txtProgress;
                    case 9: return this._txtUnlock;
                    case 10: return this._txtItemName;
                    case 11: return this._collapsed;
                    case 12: return this.Width;
                    case 13: return this.Height;
                    case 14: return this.Collapsed;
                    case 16: return this.Data;
                    case 17: return this.Unlocked;
                    default: throw new Ixtarex.Aspects.FastAccessException(token);
                }
            }
            return null;
        }

        /* Returns the token that maps the specified field. */
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected static int __ExpandFastAccessData(Ixtarex.Aspects.FastTokenKey fastTokenKey, int level)
        {
            int token;

            // The Synchronized attribute locks on the type, so two first calls cannot both build
            // the map; tokens 1 to 17 match the switch cases above.
            if (__FastAccessMap == null)
                __FastAccessMap = new System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int>() {
                      [new Ixtarex.Aspects.FastTokenKey("[UserInterface.dll]UserInterface.Shared.Gear.CardButton", "gearType")] = 1,
		 [new Ixtarex.Aspects.FastTokenKey("[UserInterface.dll]UserInterface.Shared.Gear.CardButton", "cardIconOverlay")] = 2,
		 [new Ixtarex.Aspects.FastTokenKey("[UserInterface.dll]UserInterface.Shared.Gear.CardButton", "progressBar")] = 3,
		 [new Ixtarex.Aspects.FastTokenKey("[UserInterface.dll]UserInterface.Shared.Gear.CardButton", "itemSelected")] = 4,
		 [new Ixtarex.Aspects.FastTokenKey("[UserInterface.dll]UserInterface.Shared.Gear.CardButton", "txtLevelNo")] = 5,
		 [new Ixtarex.Aspects.FastTokenKey("[UserInterface.dll]UserInterface.Shared.Gear.CardButton", "icon")] = 6,
		 [new Ixtarex.Aspects.FastTokenKey("[UserInterface.dll]UserInterface.Shared.Gear.CardButton", "_txtLevelNo")] = 7,
		 [new Ixtarex.Aspects.FastTokenKey("[UserInterface.dll]UserInterface.Shared.Gear.CardButton", "_txtProgress")] = 8,
		 [new Ixtarex.Aspects.FastTokenKey("[UserInterface.dll]UserInterface.Shared.Gear.CardButton", "_txtUnlock")] = 9,
		 [new Ixtarex.Aspects.FastTokenKey("[UserInterface.dll]UserInterface.Shared.Gear.CardButton", "_txtItemName")] = 10,
		 [new Ixtarex.Aspects.FastTokenKey("[UserInterface.dll]UserInterface.Shared.Gear.CardButton", "_collapsed")] = 11,
		 [new Ixtarex.Aspects.FastTokenKey("[UserInterface.dll]UserInterface.Shared.Gear.CardButton", "Width")] = 12,
		 [new Ixtarex.Aspects.FastTokenKey("[UserInterface.dll]UserInterface.Shared.Gear.CardButton", "Height")] = 13,
		 [new Ixtarex.Aspects.FastTokenKey("[UserInterface.dll]UserInterface.Shared.Gear.CardButton", "Collapsed")] = 14,
		 [new Ixtarex.Aspects.FastTokenKey("[UserInterface.dll]UserInterface.Shared.Gear.CardButton", "State")] = 15,
		 [new Ixtarex.Aspects.FastTokenKey("[UserInterface.dll]UserInterface.Shared.Gear.CardButton", "Data")] = 16,
		 [new Ixtarex.Aspects.FastTokenKey("[UserInterface.dll]UserInterface.Shared.Gear.CardButton", "Unlocked")] = 17
                };

            // A name missing from the map leaves token at 0, so the result carries only the level
            // bits.
            __FastAccessMap.TryGetValue(fastTokenKey, out token);

            // The level goes into bits 24 and up, and the field token stays in the low bits: token
            // 3 at level 1 becomes 3 | 0x01000000, which is 16777219.
            token |= (level << 24);
            return (token);
        }

        #endregion

        /// <summary>
        /// txtLevelNo, progressBar and itemSelected must already be assigned when this body runs,
        /// because it dereferences them without checks.
        /// </summary>
        public CardButton()
        {
            Stop();

            this.StopAllChildren();

            _txtUnlock = new LocalizedTextBox(this.GetChildByName("unlock") as Textfield);
            _txtLevelNo = new TextBox((this.txtLevelNo.GetChildByName("textfield") as Textfield));
            _txtItemName = new LocalizedTextBox(this.GetChildByName("itemName") as Textfield, new TextBox.Format()
            {
                WidthAdjustment = TextBox.AdjustmentType.ContainText
            });

            // The progress label exists only when the bar has an "amount" child; otherwise
            // _txtProgress stays null, which is why SetData checks it before every write.
            var amount = this.progressBar.GetChildByName("amount") as MovieClip;
            if (amount != null)
            {
                _txtProgress = new LocalizedTextBox(amount.GetChildByName("textfield") as Textfield);
                // Widens the label to 100 and moves it 12 to the right.
                _txtProgress.Width = 100f;
                _txtProgress.X += 12f;
            }

            // Stays hidden until the State setter receives "selected".
            this.itemSelected.Visible = false;

            // _collapsed is still 0 here, so the hit area starts at 135 by 180.
            this.HitRect = new Rectangle(0, 0, 135f, 180f - 40f * _collapsed);
        }

        /// <summary>
        /// The size comes from the scaled hit rectangle, not from the art's bounds: a HitRect 135
        /// wide with ScaleX 0.5 gives a Width of 67.5.
        /// </summary>
        public override float Width { get { return HitRect.Width * ScaleX; } }

        public override float Height { get { return HitRect.Height * ScaleY; } }

        private float _collapsed;
        /// <summary>
        /// Each unit removes 40 from the 180 height, so 1 gives 140 and 0.5 gives 160. This setter
        /// rebuilds HitRect, but a write through token 11 changes only the backing field.
        /// </summary>
        public float Collapsed
        {
            get { return _collapsed; }
            set
            {
                _collapsed = value;
                HitRect = new Rectangle(0, 0, 135f, 180f - 40f * _collapsed);
            }
        }

        /// <summary>
        /// Applies the visuals, then passes the value to the base. The tint channel is 0 for an
        /// unlocked card and -1 for a locked one, and it is the third SetColorMatrix argument for
        /// the icon, progress bar, gear type and overlay.
        /// </summary>
        public override string State
        {
            set
            {
                float multiplyChannel = Unlocked ? 0.0f : -1.0f;

                switch (value)
                {
                    // Any value other than "pressed" or "selected", such as "disabled", restores
                    // full icon alpha, hides the selection marker and passes 0 as the first filter
                    // argument.
                    default:
                        this.icon.Alpha = 1.0f;
                        this.itemSelected.Visible = false;
                        ColorFilters.SetColorMatrix(this.icon, 0, 0, multiplyChannel);
                        ColorFilters.SetColorMatrix(this.progressBar, 0, 0, multiplyChannel);
                        ColorFilters.SetColorMatrix(this.gearType, 0, 0, multiplyChannel);
                        ColorFilters.SetColorMatrix(this.cardIconOverlay, 0, 0, multiplyChannel);
                        break;
                    // Differs from the default branch only by passing 0.2 as the first filter
                    // argument.
                    case "pressed":
                        this.icon.Alpha = 1.0f;
                        this.itemSelected.Visible = false;
                        ColorFilters.SetColorMatrix(this.icon, 0.2f, 0, multiplyChannel);
                        ColorFilters.SetColorMatrix(this.progressBar, 0.2f, 0, multiplyChannel);
                        ColorFilters.SetColorMatrix(this.gearType, 0.2f, 0, multiplyChannel);
                        ColorFilters.SetColorMatrix(this.cardIconOverlay, 0.2f, 0, multiplyChannel);
                        break;
                    // Dims the icon and shows the marker, but leaves the color filters as the
                    // previous state set them.
                    case "selected":
                        this.icon.Alpha = 0.5f;
                        this.itemSelected.Visible = true;
                        break;
                }
                
                base.State = value;
            }
        }

        /// <summary>
        /// On a locked card the default branch applies the -1 channel; on an unlocked card the same
        /// branch applies 0.
        /// </summary>
        public void LockCard()
        {
            State = "disabled";
        }

        /// <summary>
        /// Set only by SetData or by fast access token 16.
        /// </summary>
        public CardData Data { get; private set; }

        /// <summary>
        /// Without a playerLevel the card always counts as unlocked, even at level 0. The rarity
        /// and type values are cast straight to frame numbers.
        /// </summary>
        public void SetData(CardData cardData, int? playerLevel = null)
        {
            Data = cardData;
            this.icon.GotoAndStop(cardData.gearItem.m_icon);
            this.cardIconOverlay.circleBacking.GotoAndStop((int)cardData.gearItem.m_rarity);
            this.cardIconOverlay.overlayBacking.GotoAndStop((int)cardData.gearItem.m_rarity);
            this.cardIconOverlay.progressBarBacking.GotoAndStop((int)cardData.gearItem.m_rarity);
            // Resets the backings and the unlock label, because the locked branch below changes
            // them.
            this.cardIconOverlay.progressBarBacking.Visible = true;
            this.cardIconOverlay.circleBacking.Visible = true;
            this._txtUnlock.Visible = false;
            this._txtItemName.Text = new LocId(cardData.gearItem.m_title).GetLocalizedString();
            this.gearType.GotoAndStop((int)cardData.gearItem.m_type);
            this.icon.rarityBackground.GotoAndStop((int)cardData.gearItem.m_rarity);
            // The card is locked only when a player level is given and the card level is 0 or
            // less; for example, playerLevel 5 with card level 0 locks it, and card level 2
            // unlocks it.
            Unlocked = !playerLevel.HasValue || cardData.level > 0;
            if (Unlocked)
            {
                _txtLevelNo.Text = cardData.level.ToString();
                // A missing upgradeCost counts as 0 duplicates, which selects the max-level
                // display.
                int progressDuplicates = cardData.upgradeCost?.m_duplicates ?? 0;
                if (progressDuplicates > 0)
                {
                    if (this._txtProgress != null) this._txtProgress.Text = Strings.Gear.MessageQuantity.GetLocalizedString(cardData.quantity, progressDuplicates);
                    // Integer percentage of the duplicates collected, clamped to frame 99:
                    // quantity 3 of 4 gives 75, and quantity 10 of 4 gives 250, which becomes 99.
                    int progressAmount = 100 * cardData.quantity / progressDuplicates;
                    if (progressAmount > 99)
                    {
                        progressAmount = 99;
                    }
                    this.progressBar.GotoAndStop(progressAmount);
                }
                else
                {
                    if (this._txtProgress != null) this._txtProgress.Text = Strings.Gear.MessageMaxLevel.GetLocalizedString();
                    this.progressBar.GotoAndStop(99);
                }
            }
            else
            {
                this._txtLevelNo.Text = string.Empty;

                if (playerLevel.HasValue && cardData.gearItem.m_unlockLevel > playerLevel)
                {
                    if (this._txtProgress != null) this._txtProgress.Text = Strings.Gear.MessageArena.GetLocalizedString(cardData.gearItem.m_unlockLevel);
                }
                else
                {
                    if (this._txtProgress != null) this._txtProgress.Text = Strings.Gear.MessageQuantity.GetLocalizedString(0, 1);
                }

                // A locked card hides the level backings and shows the unlock label instead.
                this.cardIconOverlay.progressBarBacking.Visible = false;
                this.cardIconOverlay.circleBacking.Visible = false;
                this._txtUnlock.Visible = true;

                if (this._txtProgress != null) this._txtProgress.Text = Strings.Gear.MessageWeaponUnlock.GetLocalizedString();
                // Applies the locked tint from the Unlocked value set above; the return then skips
                // the State reassignment at the end.
                State = "disabled";
                this.progressBar.GotoAndStop(0);
                return;
            }
            
            // Reassigning the current state makes the setter reapply the tint for the updated
            // Unlocked value.
            State = State;
        }
    }
}
