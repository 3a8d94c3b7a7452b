/*
 * default(PromoMode) is PROMO, because None is declared fifth rather than first.
 */
using System.Runtime.CompilerServices;

namespace UserInterface.Menus.Options
{
    public enum PromoMode {
        PROMO,
        ONGOING,
        BBR_INIT,
        CENTURY,
        None,
        PLAY_OFF,
    }
}
