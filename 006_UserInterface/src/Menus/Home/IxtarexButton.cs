/*
 * A button that brightens by 0.3 while pressed and returns to normal brightness when normal or
 * disabled.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Utility;

namespace UserInterface.Menus.Home
{
    public class IxtarexButton : Button, IFastAccess
    {
        public override string State
        {
            set
            {
                base.State = value;

                // Any state value other than these three leaves the brightness where it was.
                switch (value)
                {
                    case StateNormal:
                    case StateDisabled:
                        ColorFilters.SetBrightness(this, 0.0f);
                        break;
                    case StatePressed:
                        ColorFilters.SetBrightness(this, 0.3f);
                        break;
                }
            }
        }
    }
}
