/*
 * A results-screen clip exposing a title and a value text field, written by
 * GameOverAnimation.SetResultsScore.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Wrappers;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Services;

namespace UserInterface.Menus.HRGameOver
{
    public partial class HomeRuns : MovieClip
    {
        public Textfield homeRunsTitle;
        public Textfield homeRunsValue;
        
        public HomeRuns() : base()
        { }
    }
}
