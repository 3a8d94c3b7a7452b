using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Shared.Hud
{
    /// <summary>
    /// One row of the kill feed: who was killed, by whom, and the icon of the weapon.
    /// </summary>
    public class KillMessage : MovieClip
    {
        public Textfield victim;
        public Textfield killer;
        public MovieClip weapon;

        private readonly TextBox _victim;
        private readonly TextBox _killer;

        public KillMessage()
        {
            _victim = new TextBox(victim);
            _killer = new TextBox(killer);
            weapon.Stop();
        }

        public void Setup(string victim, string killer, string weaponId)
        {
            _victim.Text = victim;
            _killer.Text = killer;
            weapon.GotoAndStop(weaponId);
        }
    }
}
