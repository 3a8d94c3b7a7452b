/*
 * Sets up a horizontal progress bar for SponsorLevel with a margin of 2. This margin is its only
 * difference from LeagueProgress's default Config.
 */
using System.Collections;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Casper.Display;
using Ixtarex.Engine.UI.Flash.Display;
using StrEnumerator = System.Collections.Generic.IEnumerator<object>;
using StrEx = System.Collections.Generic.IEnumerable<object>;
namespace UserInterface.Shared.Menus
{
    public class SponsorProgress : ProgressBar, IFastAccess
    {
        public SponsorProgress()
            : base(ProgressBar.Direction.Horizontal, new Config()
            {
                Margin = 2
            })
        {
        }
    }
}
