/*
 * A text box whose width fits its text, used for the cost label in SponsorItemButton.
 */
using System;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Casper.Text;
using Ixtarex.Casper.Utility;
using Math = System.Math;

namespace UserInterface.Hud.Spectator
{
    public class SponsorItemValue : TextBox
    {
        public SponsorItemValue()
        : base(new Format{ WidthAdjustment = AdjustmentType.FitToText })
        {
            
        }
    }
}
