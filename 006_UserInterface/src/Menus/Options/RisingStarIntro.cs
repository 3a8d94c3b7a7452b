/*
 * Promo intro clip for a rising-star athlete: a small athlete card plus title, player-name and
 * timer text fields, filled through SetTitle, SetData and the setTimer property.
 */
using Ixtarex.EventDispatching;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Util;
using SharedComponents;
using SharedComponents.Localization;
using UserInterface.Core;
using UserInterface.Menus.Main;
using Game;
using UserInterface.Menus.Shared.Cards;
using Event = Ixtarex.EventDispatching.Event;

namespace UserInterface.Menus.Options
{
    public class RisingStarIntro : MovieClip
    {
        public AthleteCardSmall athleteCard;
        public Textfield promoTiteTf;
        public Textfield promoPlayerNameTf;
        public Textfield promoTimerTf;
        /// <summary>
        /// Holds the timer text given to setTimer, which has no getter.
        /// </summary>
        private string _timeValue;

        [Ixtarex.Aspects.Translate]
        public void SetTitle(string title)
        {
        }

        /// <summary>
        /// Virtual, so subclasses can change how the card data fills the clip.
        /// </summary>
        [Ixtarex.Aspects.Translate]
        public virtual void SetData(AthleteCardBaseData data)
        {
        }

        public string setTimer
        {
            [Ixtarex.Aspects.Translate]
            set
            {
            }
        }

        [Ixtarex.Aspects.Translate]
        public void SetLanguage(TextFormatAlign align)
        {
        }
    }
}
