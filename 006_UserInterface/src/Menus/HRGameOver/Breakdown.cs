/*
 * An empty results-screen clip that adds no fields or behaviour to its MovieClip base.
 */
using Ixtarex.Casper.Core;
using Ixtarex.Casper.Wrappers;
using UserInterface;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Aspects;

namespace UserInterface.Menus.HRGameOver
{
    public class Breakdown : MovieClip
    {
        public Breakdown() : base()
        { }
    }
}
