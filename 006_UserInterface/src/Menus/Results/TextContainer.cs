/*
 * Wraps a designer text field in a TextBox so result clips can set text and read its rendered
 * width. The empty subclasses below give each Score child its own type.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.Localization;

namespace UserInterface.Menus.Results
{
	[FastAccess]
	public class TextContainer : MovieClip
	{
		public Textfield textBox;

		// Variable to cache TextBox initialization.
		private readonly TextBox _textBox;
		
		public TextContainer()
		{
			// Builds the wrapper once from the textBox field, so Text and TextWidth both go
			// through the same instance.
			this._textBox = new TextBox(textBox);
		}

		/// <summary>
		/// Score uses this width to centre the position clips horizontally.
		/// </summary>
		public float TextWidth => this._textBox.TextWidth;

		public string Text
		{
			get => this._textBox.Text;
			set => this._textBox.Text = value;
		}
	}

	public class PlayerNameResult : TextContainer
	{
	}

	public class KillsCount : TextContainer
	{
	}

	public class TotalPlayers : TextContainer
	{
	}
	
	public class PositionSuffix : TextContainer
	{
	}

	public class FinishPosition : TextContainer
	{
	}
}
