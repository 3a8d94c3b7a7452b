/*
 * Health marker clip made of a health bar, whose timeline frame stands for the fill, and an
 * optional player-name label that is hidden while the name is empty.
 */
using Ixtarex.Casper.Text;
using Ixtarex.Engine.Math;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Vector2 = Ixtarex.Engine.Vector2;

namespace UserInterface.Shared.Hud
{
    public class HealthMarker : MovieClip
    {
        public Textfield playerName;
        public MovieClip bar;
        private readonly TextBox _playerName;

        public HealthMarker()
        {
            bar.Stop();
            playerName.Text = string.Empty;
            _playerName = new TextBox(playerName);
            _playerName.Visible = false;
            MouseChildren = false;
        }

        public void SetHealth(float value)
        {
            // Maps a 0–1 fraction to a timeline frame, truncating toward zero: 0.75 goes to frame
            // 75, and 0.999 goes to frame 99.
            bar.GotoAndStop((int)(100.0f * value));
        }

        public void SetPlayerName(string value)
        {
            // A null or empty name hides the label and keeps its previous text rather than
            // clearing it.
            _playerName.Visible = !string.IsNullOrEmpty(value);
            if (_playerName.Visible)
            {
                _playerName.Text = value;
            }
        }
    }
}
