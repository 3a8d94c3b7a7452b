/*
 * A results-screen clip exposing a title and a value text field, which GameOverAnimation fills and
 * shows or hides.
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
    public class BestScore : MovieClip
    {
        public Textfield recordTitle;
        public Textfield recordValue;

        public BestScore() : base()
        { }
    }
}
