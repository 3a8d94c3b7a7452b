/*
 * A clickable button whose MovieClip icon shows a skin tone.
 */
using Ixtarex.Casper.Interaction;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Character
{
	public class SkinButton : ClipButton
	{
		public MovieClip icon;

        public SkinButton() : base(60)
        {
        }
    }
}
