/*
 * Sets up a horizontal progress bar with the default Config, which LeagueLevel uses as its bar.
 */
using System.Collections;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Casper.Display;
using StrEnumerator = System.Collections.Generic.IEnumerator<object>;
using StrEx = System.Collections.Generic.IEnumerable<object>;
namespace UserInterface.Shared.Menus
{
    public class LeagueProgress : ProgressBar, IFastAccess
    {
        public LeagueProgress()
            : base(ProgressBar.Direction.Horizontal, new Config())
        {
        }
    }
}
