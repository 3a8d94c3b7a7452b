/*
 * Small button that stops on frame 1 for the "normal" state and frame 2 for any other.
 */
using UserInterface.Menus.Shared.Interactive;

namespace UserInterface.Menus.Shared
{
    public class TinyButton: GenericButton
    {
        public override string State {
            set {
                switch (value) {
                    case "normal": gotoAndStop(1); break;
                    default: gotoAndStop(2); break;
                }
            }
        }
    }
}
