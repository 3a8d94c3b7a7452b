/*
 * A button showing one sponsor item's energy cost and icon. It is drawn in full colour when the
 * current energy covers the cost and greyed otherwise. SetData fills the cost and icon from the
 * item data. SetEnergy updates the energy and rechecks it against the stored cost. Until SetEnergy
 * is called the energy is 0, so only zero-cost items show as affordable.
 */
using System;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Text;
using Math = System.Math;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine;

namespace UserInterface.Hud.Spectator
{
    public class SponsorItemButton : ClipButton
    {
        public BridgeTypes.SponsorItemData Data { get; private set; }

        public SponsorItemValue valueBox;
        public MovieClip currency;
        public MovieClip icon;
        public MovieClip background;

        private int _energy;
        private int _energyCost;

        public SponsorItemButton() : base(60)
        {
            icon.Stop();
        }

        public void SetData(BridgeTypes.SponsorItemData data)
        {
            Data = data;
            
            SetCost(data.sponsorItem.m_energyCost);
            SetIcon(data.sponsorItem.m_icon);

            // Example: energy 5 and cost 8 gives false, so the icon is greyed.
            Enabled = _energy >= data.sponsorItem.m_energyCost;
        }

        public void SetEnergy(int value)
        {
            _energy = value;
            Enabled = _energy >= _energyCost;
        }

        public override bool Enabled
        {
            set
            {
                base.Enabled = true;

                // The passed value only picks the saturation: 0 keeps the colour and -1 removes
                // it.
                ColorFilters.SetSaturation(icon, value? 0.0f: -1.0f);
                ColorFilters.SetSaturation(currency, value? 0.0f: -1.0f);
            }
        }
   
        private void SetIcon(string value)
        {
            // The icon string names the frame label to show.
            icon.GotoAndStop(value);
        }

        private void SetCost(int value)
        {
            _energyCost = value;
            valueBox.Text = value.ToString();
        }

        public override float Width
        {
            // A fixed 80×90 box scaled by the current scale; the setters ignore their values.
            get { return 80 * ScaleX; }
            set { }
        } 

        public override float Height
        {
            get { return 90 * ScaleY; }
            set { }
        }
    }
}
