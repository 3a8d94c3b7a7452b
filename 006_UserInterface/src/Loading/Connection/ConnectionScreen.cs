using System;
using Ixtarex.Casper.Navigation;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.Localization;
using UserInterface.Shared.Backgrounds;

namespace UserInterface.Loading.Connection
{
	/// <summary>
	/// Loading screen shown while the game connects and fetches the profile: on the connection level
	/// (pushed with Trailer or Home) and on the main menu until the first start-up config arrives
	/// (pushed with Default).
	/// </summary>
	public class ConnectionScreen : Menu
	{
		public TubeScreen background;
		public MovieClip content;
		public MovieClip spinner;
		public Textfield textfield;

		private readonly TextBox _textBox;

		private LoadingScreenType _type;

		public ConnectionScreen()
		{
			_textBox = new TextBox(textfield);

			content.Stop();
			background.reflection.Stop();

			OnPush = Init;
		}

		public override void SetLanguage()
		{
			// On the main menu the connection is made and the profile is awaited; before that the
			// menu itself is still loading.
			_textBox.Text = _type == LoadingScreenType.Default
				? Strings.LoadingScreen.GettingProfile.GetLocalizedString()
				: Strings.LoadingScreen.LoadingMenu.GetLocalizedString();
		}

		protected internal override void Show(Type previousMenu = null)
		{
			base.Show(previousMenu);

			content.GotoAndPlay(0);
			background.reflection.GotoAndPlay(0);
		}

		protected internal override void Hide(Type nextMenu = null)
		{
			base.Hide(nextMenu);

			content.Stop();
			background.reflection.Stop();
		}

		protected override void Resize(float width, float height, float widthDifference, float heightDifference)
		{
			background.Width = width;
			background.Height = height;

			Align(content, HorizontalAlignment.Center, VerticalAlignment.Center, 0, 0, true);
			Align(spinner, HorizontalAlignment.Right, VerticalAlignment.Bottom, 0, 0, true);
			Align(_textBox, spinner, true, true, 0);
		}

		private void Init(object param)
		{
			if (param is LoadingScreenType screenType)
			{
				_type = screenType;
			}
			SetLanguage();
		}
	}
}
