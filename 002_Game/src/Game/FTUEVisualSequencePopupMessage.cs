/*
 * A visual sequence for FTUE popups. Its popup type can be set from outside but read only inside
 * the class. It reports no athletes involved, and on entering a state it runs the base entry, then
 * turns off headless keeping.
 */
using System.Collections.Generic;
using Ixtarex.Engine;
using Ixtarex.Util;
using SharedComponents;
using UserInterface;

namespace Game
{
    public class FTUEVisualSequencePopupMessage : VisualSequenceGeneric
    {
        public MainBridgeComponent.FTUEPopUpType PopupMessageType { set; private get; } 
        
        protected override List<AthleteVisual> AthletesInvolvedInSequence
        {
            get { return new List<AthleteVisual>(); }
        }

        public override void OnEnter(IGameState state)
        {
            base.OnEnter(state);
            
            // Assigned after base.OnEnter, so this value overrides any the base entry set.
            KeepInHeadlessMode = false;
        }

		protected void OnPopupMessageClosed()
		{
		}
    }
}
