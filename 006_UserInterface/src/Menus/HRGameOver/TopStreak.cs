/*
 * A results-screen clip exposing a title and a value text field for the top streak, written by
 * GameOverAnimation.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Wrappers;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Services;
using Ixtarex.Casper.Core;
using DB;

namespace UserInterface.Menus.HRGameOver
{
    public class TopStreak : MovieClip
    {
        public Textfield streakTitle;
        public Textfield streakValue;

        public TopStreak() : base()
        { }
    }
}
