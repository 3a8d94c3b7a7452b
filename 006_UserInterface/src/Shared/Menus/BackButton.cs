/*
 * A back button that changes its own brightness by state: it goes up to 0.3 while pressed and back
 * to 0 when normal or disabled.
 */
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Utility;

namespace UserInterface.Shared.Menus
{
    public class BackButton : Button
    {
        public override string State
        {
            set
            {
                base.State = value;
                // Any other state string leaves the brightness that was last set unchanged.
                switch (value)
                {
                    case "normal":
                    case "disabled":
                        ColorFilters.SetBrightness(this, 0);
                        break;
                    case "pressed":
                        ColorFilters.SetBrightness(this, 0.3f);
                        break;
                }
            }
        }
    }
}
