/*
 * Keeps the about page current: Show subscribes to the bridge's game-info and key events and the
 * back button, then asks for game info, whose arrival stores three values and rebuilds both texts
 * through SetLanguage. Hide removes the same handlers from the bridge Show fetched, so it must
 * follow Show. Credits come by reflection over Strings.About's LocId properties.
 */
using System;
using System.Linq;
using Ixtarex.Casper.Navigation;
using Ixtarex.Casper.Text;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.Localization;
using SharedComponents.UserInterface;
using UserInterface.Shared.Menus;
using static Ixtarex.Engine.InputManager;

namespace UserInterface.Menus.About
{
	/// <summary>
	/// The about page over the settings: the game's build, datacenter and player alias as the game
	/// provides them, and the credits of the libraries and fonts.
	/// </summary>
	public class AboutMenu : Menu
	{
		public PageTitle pageTitle;
		public BackButton btnBack;
		public Textfield gameInfo;
		public Textfield credits;

		private readonly TextBox _gameInfo;
		private readonly TextBox _credits;

		private MainBridgeComponent _bridge;
		/// <summary>
		/// Starts empty, so before any game info the text is just the two title lines.
		/// </summary>
		private string[] _info = new string[0];

		public AboutMenu()
		{
			_gameInfo = new TextBox(gameInfo);
			_credits = new TextBox(credits);
		}

		public override void SetLanguage()
		{
			pageTitle.Text = Strings.Menus.SettingsAbout.GetLocalizedString();
			// Worked: once info arrives the text has five lines, the game title, the info label,
			// then build, datacenter and alias in that order.
			_gameInfo.Text = string.Join("\n", new[] { Strings.About.TitleGame.GetLocalizedString().ToString(), Strings.About.GameInfo.GetLocalizedString().ToString() }.Concat(_info));

			// The libraries' credits under their title, then the fonts' under theirs.
			var entries = typeof(Strings.About).GetProperties().Where(p => p.PropertyType == typeof(LocId)).ToList();
			// Prefixes match case-sensitively, so TitleLibraries and TitleFonts appear only where
			// placed; order within a group follows GetProperties, which .NET does not promise to
			// keep in declaration order.
			var lines = new[] { Strings.About.TitleLibraries }
				.Concat(entries.Where(p => p.Name.StartsWith("Library", StringComparison.Ordinal)).Select(p => (LocId)p.GetValue(null)))
				.Concat(new[] { Strings.About.TitleFonts })
				.Concat(entries.Where(p => p.Name.StartsWith("Font", StringComparison.Ordinal)).Select(p => (LocId)p.GetValue(null)));
			_credits.Text = string.Join("\n", lines.Select(id => id.GetLocalizedString().ToString()));
		}

		protected override void Resize(float width, float height, float widthDifference, float heightDifference)
		{
			// Only the title and back button are re-anchored to the top-left; the text fields keep
			// their place.
			Align(pageTitle, HorizontalAlignment.Left, VerticalAlignment.Top, 0, 0, true);
			Align(btnBack, HorizontalAlignment.Left, VerticalAlignment.Top, 0, 0, true);
		}

		protected internal override void Show(Type previousMenu = null)
		{
			_bridge = this.GetBridge<MainBridgeComponent>();
			_bridge.GameInfoProvided += OnGameInfoProvided;
			_bridge.KeyPressed += OnKeyPressed;
			btnBack.TouchTap += OnBack;

			// Asked only after the handler is attached, so a reply raised at once still reaches
			// OnGameInfoProvided.
			_bridge.RequestGameInfo();

			base.Show(previousMenu);
		}

		protected internal override void Hide(Type nextMenu = null)
		{
			_bridge.GameInfoProvided -= OnGameInfoProvided;
			_bridge.KeyPressed -= OnKeyPressed;
			btnBack.TouchTap -= OnBack;

			base.Hide(nextMenu);
		}

		private void OnGameInfoProvided(string build, string datacenter, string alias)
		{
			_info = new[] { build, datacenter, alias };
			SetLanguage();
		}

		private void OnBack(object sender = null, TouchEventArgs e = null)
		{
			MenuStack.Pop();
		}

		private void OnKeyPressed(Key key)
		{
			// A back key does nothing while the menu's mouse input is off or any popup is shown.
			if (key == Key.Back && MouseEnabled && !_bridge.IsAnyPopupShown())
			{
				OnBack();
			}
		}
	}
}
