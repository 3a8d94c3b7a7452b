/*
 * Shows four currency displays in a row that grows leftward from the clip's origin, with plus
 * buttons that follow the hard and soft currency displays. The constructor maps each display to
 * its Elements flag and picks each icon frame. It then measures spacing and plus-button offset
 * from the clip's initial placement, lays everything out and hides both plus buttons. AddListeners
 * feeds the bridge's currency amounts into the four Amount properties and makes an animation end
 * or realign request from any display rerun the layout. A finished animation is also reported
 * outward through CurrencyAnimationEnded as that display's single flag.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using SharedComponents.UserInterface;

namespace UserInterface.Shared.Menus
{
    public class CurrencyBar : MovieClip
    {
        /// <summary>
        ///     An event triggered when visibility animation for one or more Elements is finished playing on the UI
        /// </summary>
        /// <param name="currencyType">Indicates which elements led to triggering the event. Will never be 'None'.</param>
        public delegate void CurrencyEvent(Elements currencyType);

        /// <summary>
        /// Each flag is a single bit so SetVisibleElements can combine them; for example,
        /// HardCurrency | SoftCurrency is 3.
        /// </summary>
        [Flags]
        public enum Elements
        {
            None = 0,
            HardCurrency = 1 << 0,
            SoftCurrency = 1 << 1,
            CombatCurrency = 1 << 2,
            SponsorCurrency = 1 << 3,
            All = HardCurrency | SoftCurrency | CombatCurrency | SponsorCurrency
        }

        public Currency hardCurrency;
        public Currency softCurrency;
        public Currency combatCurrency;
        public Currency sponsorCurrency;
        public MovieClip btnPlusHard;
        public MovieClip btnPlusSoft;

        public event CurrencyEvent CurrencyAnimationEnded;

        private readonly float _spacing;
        private readonly float _plusOffset;

        public int HardCurrencyAmount
        {
            get => hardCurrency.Amount;
            set => hardCurrency.Amount = value;
        }

        public int SoftCurrencyAmount
        {
            get => softCurrency.Amount;
            set => softCurrency.Amount = value;
        }

        public int CombatCurrencyAmount
        {
            get => combatCurrency.Amount;
            set => combatCurrency.Amount = value;
        }

        public int SponsorCurrencyAmount
        {
            get => sponsorCurrency.Amount;
            set => sponsorCurrency.Amount = value;
        }

        private MainBridgeComponent _bridge;

        #region Constuctor

        /// <summary>
        /// Keyed by display instance so that an animation-ended sender can be turned back into its
        /// flag.
        /// </summary>
        private readonly Dictionary<Currency, Elements> _elements = new Dictionary<Currency, Elements>();

        public CurrencyBar()
        {
            _elements[hardCurrency] = Elements.HardCurrency;
            _elements[softCurrency] = Elements.SoftCurrency;
            _elements[combatCurrency] = Elements.CombatCurrency;
            _elements[sponsorCurrency] = Elements.SponsorCurrency;

            hardCurrency.icon.GotoAndStop("cash");
            softCurrency.icon.GotoAndStop("coin");
            combatCurrency.icon.GotoAndStop("CombatToken");
            sponsorCurrency.icon.GotoAndStop("SponsorToken");

            // Both values are read from positions before Realign moves anything; for example, hard
            // at X 200, soft at 100 and hard width 80 give a spacing of 20.
            _plusOffset = btnPlusHard.X - hardCurrency.X;
            _spacing = hardCurrency.X - softCurrency.X - hardCurrency.Width;

            // Each hit area covers the full size of its currency display, starting at the button's
            // own origin.
            btnPlusHard.HitRect = new Rectangle(0, 0, hardCurrency.Width, hardCurrency.Height);
            btnPlusSoft.HitRect = new Rectangle(0, 0, softCurrency.Width, softCurrency.Height);

            Realign();

            btnPlusSoft.Visible = false;
            btnPlusHard.Visible = false;
        }
        #endregion
        
        /// <summary>
        /// Each flag is tested on its own: None hides all four displays and All shows all four.
        /// </summary>
        public void SetVisibleElements(Elements value)
        {
            hardCurrency.Visible = (value & Elements.HardCurrency) != 0;
            softCurrency.Visible = (value & Elements.SoftCurrency) != 0;
            combatCurrency.Visible = (value & Elements.CombatCurrency) != 0;
            sponsorCurrency.Visible = (value & Elements.SponsorCurrency) != 0;

            Realign();
        }

        /// <summary>
        /// sender is ignored; the optional parameter lets Realign serve directly as the
        /// RealignRequested handler. Hidden displays still keep their slot, because visibility is
        /// not checked here.
        /// </summary>
        public void Realign(Currency sender = null)
        {
            // From right to left the order is hard, soft, sponsor, combat; for example, widths 100
            // and 80 with spacing 10 put hard at -120 and soft at -210.
            var pos = -hardCurrency.Width - 20;
            hardCurrency.X = pos;
            pos += (-_spacing - softCurrency.Width);
            softCurrency.X = pos;
            pos += (-_spacing - sponsorCurrency.Width);
            sponsorCurrency.X = pos;
            pos += (-_spacing - combatCurrency.Width);
            combatCurrency.X = pos;

            // The soft plus button reuses the offset measured on the hard one.
            btnPlusHard.X = hardCurrency.X + _plusOffset;
            btnPlusSoft.X = softCurrency.X + _plusOffset;
        }

        public void AddListeners()
        {
            _bridge = this.GetBridge<MainBridgeComponent>();
            _bridge.CurrenciesProvided += SetCurrencies;

            hardCurrency.AnimationEnded += OnAnimationEnded;
            softCurrency.AnimationEnded += OnAnimationEnded;
            combatCurrency.AnimationEnded += OnAnimationEnded;
            sponsorCurrency.AnimationEnded += OnAnimationEnded;

            hardCurrency.RealignRequested += Realign;
            softCurrency.RealignRequested += Realign;
            combatCurrency.RealignRequested += Realign;
            sponsorCurrency.RealignRequested += Realign;
        }

        /// <summary>
        /// Call this only after AddListeners, because _bridge is assigned only there and would
        /// otherwise be null.
        /// </summary>
        public void RemoveListeners()
        {
            _bridge.CurrenciesProvided -= SetCurrencies;

            hardCurrency.AnimationEnded -= OnAnimationEnded;
            softCurrency.AnimationEnded -= OnAnimationEnded;
            combatCurrency.AnimationEnded -= OnAnimationEnded;
            sponsorCurrency.AnimationEnded -= OnAnimationEnded;

            hardCurrency.RealignRequested -= Realign;
            softCurrency.RealignRequested -= Realign;
            combatCurrency.RealignRequested -= Realign;
            sponsorCurrency.RealignRequested -= Realign;
        }


        public void SetLanguage()
        {
            hardCurrency.SetLanguage();
            softCurrency.SetLanguage();
            combatCurrency.SetLanguage();
            sponsorCurrency.SetLanguage();
        }

        private void OnAnimationEnded(Currency sender)
        {
            // The layout is rerun before listeners are told, so they see the updated positions.
            Realign();
            CurrencyAnimationEnded?.Invoke(_elements[sender]);
        }

        /// <summary>
        /// Bridge handler; the arguments arrive in the order hard, soft, combat, sponsor, and each
        /// goes to its matching display.
        /// </summary>
        private void SetCurrencies(int hardCurrencyAmount, int softCurrencyAmount, int combatCurrencyAmount,
            int sponsorCurrencyAmount)
        {
            HardCurrencyAmount = hardCurrencyAmount;
            SoftCurrencyAmount = softCurrencyAmount;
            CombatCurrencyAmount = combatCurrencyAmount;
            SponsorCurrencyAmount = sponsorCurrencyAmount;
        }
    }
}
