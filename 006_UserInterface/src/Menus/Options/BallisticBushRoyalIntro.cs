/*
 * Promotional intro clip: it holds a logo animation, two promo text fields and a timer field, and
 * offers setters for the title, both descriptions and the timer. It also has show and hide entry
 * points, each paired with an animation-complete callback. The four frame-label constants name
 * where those animations begin and end.
 */
using Ixtarex.EventDispatching;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Util;
using SharedComponents;
using SharedComponents.Localization;
using UserInterface.Core;
using UserInterface.Menus.Main;
using UserInterface.Menus.Options;
using Game;
using Event = Ixtarex.EventDispatching.Event;

namespace UserInterface.Menus.Options
{
    public partial class BallisticBushRoyalIntro : MovieClip
    {
        public static string SHOW_ANIM_START = "show_start";
        /// <summary>
        /// Static fields initialise in text order, so this holds "show_start" only because
        /// SHOW_ANIM_START is declared above it; moved below, it would read null. It receives the
        /// value once, so a later write to SHOW_ANIM_START does not change it.
        /// </summary>
        public static string SHOW_ANIM_END = BallisticBushRoyalIntro.SHOW_ANIM_START;
        public static string HIDE_ANIM_START = "hide_start";
        public static string HIDE_ANIM_END = BallisticBushRoyalIntro.HIDE_ANIM_START;
        public MovieClip logoAnimation;
        public Textfield promoTxt1;
        public Textfield promoTxt2;
        public Textfield promoTimer;
        public bool isRoyalActive = false;
        public bool isRoyalPromo = false;
        private readonly MovieClip _logoTitle;
        private readonly Textfield _logoTxt;

        [Ixtarex.Aspects.Translate]
        public void SetLanguage(TextFormatAlign align)
        {
        }

        [Ixtarex.Aspects.Translate]
        public void show()
        {
        }

        [Ixtarex.Aspects.Translate]
        public void hide()
        {
        }

        [Ixtarex.Aspects.Translate]
        public void SetTitle(string _title)
        {
        }

        [Ixtarex.Aspects.Translate]
        public void SetDescription1(string _descr)
        {
        }

        [Ixtarex.Aspects.Translate]
        public void SetDescription2(string _descr)
        {
        }

        [Ixtarex.Aspects.Translate]
        public void SetTimer(string _time)
        {
        }

        [Ixtarex.Aspects.Translate]
        private void ShowAnimationComplete(MovieClip movie)
        {
        }

        [Ixtarex.Aspects.Translate]
        private void HideAnimationComplete(MovieClip movie)
        {
        }
    }
}
