/*
 * Wraps the name text field as an input box capped at 16 characters and raises Updated on every
 * text input, without passing the text. Listeners read the trimmed value through Text.
 */
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using System;

namespace UserInterface.Menus.Character
{
	public class UserName : MovieClip
	{
		public Textfield userName;

        private readonly TextBox _userName;

		public event Action Updated;

		public UserName()
		{
			_userName = new TextBox(userName, new TextBox.Format()
			{
				WidthAdjustment = TextBox.AdjustmentType.FitToText
			});
			_userName.Type = TextfieldType.INPUT;
			_userName.MaxChars = 16;
			_userName.TextInput += TextInputChanged;
		}

		private void TextInputChanged(string text)
		{
			Updated?.Invoke();
		}
		
		public string Text
		{
			get
			{
				// Only reading trims: "  Ann " reads as "Ann". Setting stores the value as given.
				return _userName.Text.Trim();
			}
			set
			{
				_userName.Text = value;
			}
		}
	}
}
