/*
 * Runs the loading screen shown when returning from battle. OnPush passes the screen type to Init,
 * which stores it for SetLanguage. Show restarts the animations and always starts the loading
 * music, sound and audio state, while Hide stops the clips and the music.
 */
using System;
using Ixtarex.Aspects;
using Ixtarex.Casper.Navigation;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.Math;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.Localization;
using SharedComponents.UserInterface;
using Strings;
using UserInterface.Shared.Backgrounds;
using static UserInterface.AudioTypes;

namespace UserInterface.Loading.Return
{
	[FastAccessProvider]
	public class ReturnScreen : Menu
	{
		public TubeScreen background;
		public MovieClip character;
		public MovieClip content;
		public MovieClip spinner;
		public Textfield textfield;

		private readonly TextBox _textBox;

		private LoadingScreenType _type;

		private MainBridgeComponent _bridge;

		public ReturnScreen()
		{
			// The clips start stopped, and Show restarts them.
			_textBox = new TextBox(textfield);

			content.Stop();
			background.reflection.Stop();
			character.Stop();

			OnPush = Init;
		}

		public override void SetLanguage()
		{
			switch (_type)
			{
				// Only Return and Tutorial set the caption, and other types leave the previous
				// text in place.
				case LoadingScreenType.Return:
				case LoadingScreenType.Tutorial:
					_textBox.Text = Strings.LoadingScreen.ReturningFromBattle.GetLocalizedString();
					break;
			}
		}

		protected internal override void Show(Type previousMenu = null)
		{
			base.Show(previousMenu);

			// Init never changes content's visibility here, so this relies on the clip's own
			// visible state.
			if (content.Visible)
			{
				content.GotoAndPlay(0);
			}

			character.GotoAndPlay(0);
			background.reflection.GotoAndPlay(0);

			// The bridge is looked up on each Show, and a null bridge silently skips all audio.
			_bridge = this.GetBridge<MainBridgeComponent>();

			_bridge?.PlayBgm(Bgm.ArenaUiAmb);
			_bridge?.PlaySound(SoundEffectStrings[SoundEffects.TransitionFadeToBlack]);
			_bridge?.ChangeAudioState(States.UserInterface, LOADING);
		}

		protected internal override void Hide(Type nextMenu = null)
		{
			base.Hide(nextMenu);

			content.Stop();
			background.reflection.Stop();
			character.Stop();

			// Stops only the music. The audio state set in Show is not reverted here.
			_bridge?.StopBgm(Bgm.ArenaUiAmb);
		}

		protected override void Resize(float width, float height, float widthDifference, float heightDifference)
		{
			background.Width = width;
			background.Height = height;

			Align(content, HorizontalAlignment.Center, VerticalAlignment.Center, 0, 0, true);
			Align(character, HorizontalAlignment.Center, VerticalAlignment.Center, 0, 0, true);
			Align(spinner, HorizontalAlignment.Right, VerticalAlignment.Bottom, 0, 0, true);
			// Anchors the caption to the spinner after the spinner is positioned.
			Align(_textBox, spinner, true, true, 0);
		}

		private void Init(object param)
		{
			// Params that are not a LoadingScreenType keep the earlier _type.
			if (param is LoadingScreenType screenType)
			{
				_type = screenType;
			}
		}
	}
}
