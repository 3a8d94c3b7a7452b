/*
 * Button whose label wraps its child text field named "textfield" and whose brightness follows its
 * visual state.
 */
using SharedComponents.UserInterface.Text;
using Ixtarex.Casper.Interaction;
using Ixtarex.Engine.UI.Flash.Text;
using Colors = Ixtarex.Casper.Utility.ColorFilters;
using Ixtarex.Aspects;
using System;
using Math = System.Math;

namespace UserInterface.Shared.Hud
{
	[Aspect]
	public class StartButton : Button
	{
		public LocalizedTextBox Label;

		public StartButton()
		{
			Label = new LocalizedTextBox(GetChildByName("textfield") as Textfield);
			MouseChildren = false;
		}

		[Accessible(Level.First)]
		public override string State
		{
			set
			{
				base.State = value;

				// "normal" and "disabled" reset brightness to 0, "pressed" raises it to 0.3, and
				// any other state keeps the current brightness.
				switch (value)
				{
					case "normal":
					case "disabled":
						Colors.SetBrightness(this, 0);
						break;
					case "pressed":
						Colors.SetBrightness(this, 0.3f);
						break;
				}
			}
		}
	}
}
