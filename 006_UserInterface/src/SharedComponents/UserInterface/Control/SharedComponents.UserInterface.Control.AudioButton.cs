/*
 * Defines GenericButton subclasses that carry a tapAudioID. PerformAction passes straight to the
 * base button, and the card, generic, accept and cancel variants add no members of their own.
 */
using UserInterface;
using UserInterface.Menus.Shared.Interactive;

using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine;

using DB;

namespace SharedComponents.UserInterface.Control
{
	public class AudioButton : GenericButton 
	{
		public override void PerformAction()
		{
			base.PerformAction();
		}

		public AudioID				tapAudioID;
	}

	public class CardAudioButton : AudioButton 
	{
		
	}

	public partial class GenericAudioButton : AudioButton
	{
		
	}

	public class AcceptAudioButton : AudioButton
	{
		
	}

	public class CancelAudioButton : AudioButton
	{
		
	}
}
