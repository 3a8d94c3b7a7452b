/*
 * Runs the loading screen shown while entering a battle, a new area or a challenge. OnPush passes
 * the screen type to Init, which stores it and picks either the tutorial clip or the normal
 * content clip. Show restarts the visible animations and starts the loading audio, while Hide
 * stops the clips and the music again. SetLanguage chooses the caption from the stored type, and
 * Resize keeps the clips aligned to the screen.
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

namespace UserInterface.Loading.Battle
{
	[FastAccessProvider]
	public class BattleScreen : Menu
	{
		public MovieClip tutorial;
		public TubeScreen background;
		public MovieClip character;
		public MovieClip content;
		public MovieClip spinner;
		public Textfield textfield;

		private readonly TextBox _textBox;

		private LoadingScreenType _type;

		private MainBridgeComponent _bridge;

		public BattleScreen()
		{
			// The clips are stopped here so nothing animates until Show restarts them.
			_textBox = new TextBox(textfield);

			content.Stop();
			tutorial.Stop();
			background.reflection.Stop();
			character.Stop();

			OnPush = Init;
		}

		/// <summary>
		/// Static, so the value set by any caller applies to every BattleScreen. Init reads it to
		/// decide whether to show the tutorial.
		/// </summary>
		public static bool FirstBattle { get; set; }

		public override void SetLanguage()
		{
			// Any other type, Return for example, leaves the caption text unchanged.
			switch (_type)
			{
				case LoadingScreenType.NewArea:
				case LoadingScreenType.Challenge:
					_textBox.Text = Strings.LoadingScreen.LoadingBattleWorld.GetLocalizedString();
					break;
					
				case LoadingScreenType.Battle:
					_textBox.Text = Strings.LoadingScreen.InitialisingBattleWorld.GetLocalizedString();
					break;
			}
		}

		protected internal override void Show(Type previousMenu = null)
		{
			base.Show(previousMenu);
			
			// Visibility comes from Init, and only the visible one of content and tutorial is
			// restarted.
			if (content.Visible)
			{
				content.GotoAndPlay(0);
			}
			
			if (tutorial.Visible)
			{
				// Stops the tutorial on its "anim_end" frame instead of letting it loop. Hide
				// removes this script again.
				tutorial.AddFrameScript("anim_end", movie => movie.Stop());
				tutorial.GotoAndPlay(0);
			}
			
			character.GotoAndPlay(0);
			background.reflection.GotoAndPlay(0);

			// The bridge may be null, so every audio call below uses ?. and is skipped when it is
			// null.
			_bridge = this.GetBridge<MainBridgeComponent>();

			if (_type == LoadingScreenType.Challenge || _type == LoadingScreenType.NewArea)
			{
				_bridge?.PlayBgm(Bgm.ArenaUiAmb);
				_bridge?.PlaySound(SoundEffectStrings[SoundEffects.TransitionFadeToBlack]);
				_bridge?.ChangeAudioState(States.UserInterface, LOADING);
			}
		}

		protected internal override void Hide(Type nextMenu = null)
		{
			base.Hide(nextMenu);

			if (tutorial.Visible)
			{
				// Only removes the script when the tutorial was visible, matching the condition
				// under which Show added it.
				tutorial.RemoveFrameScript(tutorial.GetFrameIndex("anim_end"));
			}

			content.Stop();
			tutorial.Stop();
			background.reflection.Stop();
			character.Stop();

			_bridge?.StopBgm(Bgm.ArenaUiAmb);
		}

		protected override void Resize(float width, float height, float widthDifference, float heightDifference)
		{
			background.Width = width;
			background.Height = height;

			Align(content, HorizontalAlignment.Center, VerticalAlignment.Center, 0, 0, true);
			Align(character, HorizontalAlignment.Center, VerticalAlignment.Center, 0, 0, true);
			Align(tutorial, HorizontalAlignment.Center, VerticalAlignment.Bottom, 0, 0, true);
			Align(spinner, HorizontalAlignment.Right, VerticalAlignment.Bottom, 0, 0, true);
			// Places the caption relative to the spinner, which was aligned to the bottom right
			// just above.
			Align(_textBox, spinner, true, true, 0);
		}

		private void Init(object param)
		{
			// A missing or non-LoadingScreenType param keeps the previous _type.
			if (param is LoadingScreenType screenType)
			{
				_type = screenType;
			}

			// Example: Battle with FirstBattle true shows the tutorial and hides the content.
			// Return, or FirstBattle false, shows the content instead.
			tutorial.Visible = _type != LoadingScreenType.Return && FirstBattle;
			content.Visible = !tutorial.Visible;
		}
	}
}
