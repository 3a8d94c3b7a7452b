/*
 * Shows a directional HUD marker with a whole-number distance label and no mouse input. Update
 * truncates the distance, rewrites the label only when that whole number changes, then passes
 * position and bounds to the base marker's Update and returns its result.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Casper.Text;
using UserInterface.Shared.Hud;

namespace UserInterface.Hud.Player
{
    public class SafeZoneMarker : DirectionalMarker, IFastAccess
    {
        public Textfield distance;
        private readonly TextBox _distance;
        private int _distanceValue;

        public SafeZoneMarker() : base()
        {
            base.MouseEnabled = (base.MouseChildren = false);
            _distance = new TextBox(distance, null);
            TextBox distanceBox = this._distance;
            distanceBox.X = distanceBox.X + 2f;
        }

        public bool Update(Vector2 screenPosition, Rectangle bounds, float distance)
        {
            int wholeDistance = (int)distance;
            // Skipping unchanged values avoids reformatting on every call: 12.2 then 12.8 both
            // give 12, so only the first call rewrites the text.
            if (_distanceValue != wholeDistance)
            {
                _distanceValue = wholeDistance;
                _distance.Text = Strings.GlobalStrings.FormatNumber(_distanceValue);
            }
            return Update(screenPosition, bounds);
        }
    }
}
