/*
 * Builds and runs the stadium choice panel for a friendly match, with one button per stadium id
 * from the bridge. Each button gets a banner image, a city abbreviation label and an availability
 * flag. SetUp must run first and runs only once; it fills the stadiums list in the same order as
 * the bridge's stadium list. Picking a stadium, by tap or by ChangeStadium, activates that button,
 * saves the friendly-match setup data, records the stadium id, raises StadiumChanged with the
 * zero-based index and hides the section, which calls the stored completion action. When the
 * section is shown with no career setup data, ShowComplete locks the buttons, resets the setup
 * data and plays a notice tween that unlocks them when it ends.
 */
using System;

using System.Collections.Generic;
using System.Linq;
using Game;
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.HL.Core.DataTypes;

using UserInterface.Core.Animation.Transitions;
using UserInterface.Menus.Shared.Interactive;
using ImageUtils = SharedComponents.UserInterface.ImageUtils;

namespace UserInterface.Menus.MatchOptions
{
	[ComposerAnalyzed]
	[FastAccess]
	public partial class StadiumInfo : Options.BaseSection, IFastAccess
	{
		/// <summary>
		/// Raised by SelectStadium with the zero-based position of the chosen button, which is the
		/// same index ChangeStadium takes.
		/// </summary>
		public delegate void StadiumChangedDelegate(int stadiumIndex);
		public event StadiumChangedDelegate StadiumChanged;

		/// <summary>
		/// Buttons are found by the names "btnStadium1" upward, one for each stadium in the bridge
		/// list.
		/// </summary>
		public MatchOptionsButton btnStadium1;
		public MatchOptionsButton btnStadium2;
		public MatchOptionsButton btnStadium3;
		public MatchOptionsButton btnStadium4;
		public MatchOptionsButton btnStadium5;
		public MatchOptionsButton btnStadium6;
		public MatchOptionsButton btnStadium7;
		public MatchOptionsButton btnStadium8;
		
		public ConfirmButton btnContinue;

		public Textfield txtStadium;

		public MovieClip dividerStadium;

		#region Private vars

		private const int MIN_STADIUM_VALUE = 1;
		
		private List<MatchOptionsButton> stadiums;
		private MatchOptionsButton currentStadium;
		private MainBridgeComponent mainBridge;

		private float startingXPos;

		private System.Action completeFunction;

		private int stadium;
		private bool _wasInited;

		#endregion

		#region Properties

		/// <summary>
		/// Holds the stadium id taken from the chosen button's Target, not its position in the
		/// list.
		/// </summary>
		public int Stadium
		{
			get { return stadium; }
			private set { stadium = value; }
		}

		#endregion

		/// <summary>
		/// stadiumIndex is a zero-based index into stadiums, so ChangeStadium(0) picks btnStadium1.
		/// Like a tap, it also saves setup data and hides the section; an index past the end of the
		/// list throws.
		/// </summary>
		public void ChangeStadium(int stadiumIndex)
		{
			SelectStadium(stadiums[stadiumIndex]);
		}

		public void SetUp(Game.BBRPlayerProfileData playerProfile, MainBridgeComponent mainBridge, DB.Database database) 
		{
			if (_wasInited) return;
			_wasInited = true;

			this.mainBridge = mainBridge;
			startingXPos = x;
			
			// Each entry is a stadium id; its position decides the button name, image and event
			// index used below.
			List<int> allStadiums = Bridge.getInstance().GetStadiumList();

			List<MovieClip> stadiumImages = new List<MovieClip>();
			List<string> stadiumIcons = new List<string>();

			for (int i = 0; i < allStadiums.Count; ++i)
			{
				// First pass: creates a holder image for each stadium and collects the bridge's
				// banner path, both in matching order for LoadAllImages.
				string iconImagePath = Bridge.getInstance().GetLocationSocialBanner(allStadiums[i]);

				MovieClip stadiumImage = ImageUtils.AddImageWithLoadingBar("ImageHolderStadium" + (i + 1), GetChildHolder(), this, Main.STATE_UID_KEY, UserInterface.Core.Navigation.MenuPlus.BACKGROUND_INTERFACE_SUFFIX, 0f, 0f, ID);

				stadiumIcons.Add(iconImagePath);
				stadiumImages.Add(stadiumImage);
			}

			// Loads each banner into the holder image at the same list position; the completion
			// callback does nothing.
			ImageUtils.LoadAllImages(stadiumIcons, stadiumImages, (List<MovieClip> list, int id) => { }, true);

			RemoveChild(GetChildHolder());

			for (int i = 0; i < allStadiums.Count; ++i)
			{
				// Second pass: labels each button with its city abbreviation and gives it the
				// banner holder from the first pass.
				LocationData data = LibraryBridgeUtils.GetLocationById(allStadiums[i]);
				
				MovieClip stadiumImage = ImageUtils.AddImageWithLoadingBar("ImageStadium" + (i + 1), GetChildHolder(), this, Main.STATE_UID_KEY, UserInterface.Core.Navigation.MenuPlus.BACKGROUND_INTERFACE_SUFFIX, 0f, 0f, allStadiums[i].ToString());

				MatchOptionsButton btnStadium = GetStadiumFromString("btnStadium" + (i + 1));
				btnStadium.Label = LibraryBridgeUtils.GetCityAbbreviation(data);
				btnStadium.ButtonImage = stadiumImages[i];
			}

			// Detaches the child holder again after the second set of images has been created.
			RemoveChild(GetChildHolder());

			stadiums = new List<MatchOptionsButton>();
			
			for (int i = 0; i < allStadiums.Count; ++i)
			{
				MatchOptionsButton btnStadium = GetStadiumFromString("btnStadium" + (i + 1));
				btnStadium.Tag = "Location";
				btnStadium.Name = "btnStadium";
				btnStadium.SetUpClick((MatchOptionsButton btn) => SelectStadium(btn));
				// Value is 1-based (btnStadium1 has Value 1), and SelectStadium subtracts one
				// before raising StadiumChanged; Target keeps the stadium id for the Stadium
				// property.
				btnStadium.Value = i + 1;
				btnStadium.IsActive = false;
				btnStadium.Target = allStadiums[i];
				// Availability comes from the stadium control for this id and the given profile.
				btnStadium.Enabled = mainBridge.GetStadiumControl().canDisplay(allStadiums[i], playerProfile);
				
				stadiums.Add(btnStadium);
			}

			// Same layout rule as the other option sections: with _width 900 the divider is 200
			// and the title is (800 - 600) / 3 ≈ 66.7.
			dividerStadium.width = (this._width - 100) / 4f;
			txtStadium.width = (this._width - 100 - (float)(dividerStadium.width * 3f)) / 3f;
		}

		public void SetLanguage() 
		{
			TextAPI.SetTextForComponent(txtStadium, "MatchOptions_LocationTitle");
		}

		public void SetUpButtonsActions() 
		{
			// Continue passes null, so SelectStadium skips the selection and save steps but still
			// logs and calls Hide, and the completion action runs.
			btnContinue.SetUpClick((ConfirmButton btn) => ClickUtils.SafeClick(() => SelectStadium(null)));
		}

		public void ShowAnimation(System.Action complete)
		{
			completeFunction = complete;
			HideSection();
			ShowSection();
		}

		/// <summary>
		/// HideComplete is called directly, so the completion action runs right after HideSection.
		/// </summary>
		public override void Hide() 
		{
			HideSection();
			HideComplete(null, null);
		}

		private void ShowComplete(Tween tween, object param) 
		{
			CasperLog.Normal("Playing DataOff from: " + Name);

			// Acts only when SetUp has run and there is no career setup data. It then disables
			// every stadium button, sets location code 0, and saves a zeroed friendly setup with
			// home as one side and the opposite of the career side as the other.
			if (_wasInited && Parameters.CareerData.SetupData == null)
			{
				stadiums.ForEach((MatchOptionsButton stadium) => stadium.Enabled = false);

				DataManager.SetupData setup = DataManager.Context.getInstance().GetUserCareerData().SetupData;
				setup.setLocationCode(0);

				Game.HomeOrAway homeAway = Game.HomeOrAway.HA_HOME;

				if (Parameters.CareerData.CareerFane.HomeOrAway == Game.HomeOrAway.HA_HOME)
					homeAway = Game.HomeOrAway.HA_AWAY;

				DataManager.Context.getInstance().SaveSetupData(0, 0, 0, 0, HomeOrAway.HA_HOME, (HomeOrAway)Enum.Parse(typeof(HomeOrAway), (homeAway).ToString()), false, true, DataManager.PlayType.PTFriendlyBBR, DataManager.CareerType.FriendlyCareer, false);

				// The first X-scale tween grows TextUnit by this amount, and the appended tween
				// shrinks it by the same amount.
				float multiplier = 5f;
	
				// Shows the "Match_StadiumLocked" text; SetEnabled runs when this tween finishes.
				TweenPlus.InitTweenRecursive(TextUnit, "Match_StadiumLocked", 0, 0, TweenType.Linear, SetEnabled, null);

				Tween valueTween = ScaleXTween(TextUnit, multiplier, _scaleSpeedTween, null, null, TweenType.Linear, null);

				valueTween.AppendTween(ScaleXTween(TextUnit, -multiplier, _scaleSpeedTween, null, null, TweenType.Linear, null));
			}
		}

		/// <summary>
		/// Tween completion handler: it swaps in the stadium hint text and re-enables every stadium
		/// button.
		/// </summary>
		private void SetEnabled(Tween tween, object param)
		{
			TextAPI.SetTextForComponent(TextUnit, "Toss_ButtonsInfo_Stadium");
			stadiums.ForEach((MatchOptionsButton stadium) => stadium.Enabled = true);
		}

		private void HideComplete(Tween tween, object param) 
		{
			if (completeFunction != null) 
				completeFunction();
		}

		/// <summary>
		/// A null button skips straight to the log and Hide.
		/// </summary>
		private void SelectStadium(MatchOptionsButton btn)
		{
			if (btn != null)
			{
				if (currentStadium != null)
				{
					currentStadium.IsActive = false;
				}
				
				currentStadium = btn;
				currentStadium.IsActive = true;

				DataManager.SetupData setup = DataManager.Context.getInstance().GetUserCareerData().SetupData;

				// The opponent side is the opposite of the career side: HA_HOME gives HA_AWAY, and
				// anything else leaves HA_HOME.
				Game.HomeOrAway homeAway = Game.HomeOrAway.HA_HOME;
			
				if (Parameters.CareerData.CareerFane.HomeOrAway == Game.HomeOrAway.HA_HOME)
					homeAway = Game.HomeOrAway.HA_AWAY;

				// Saves the current pitch status, location code and home/away back unchanged, with
				// the recomputed opponent side; parsing homeAway's own name gives back the same
				// value.
				DataManager.Context.getInstance().SaveSetupData((DB.PitchType)setup.status, 0, 0, (int)setup.locationCode, (HomeOrAway)setup.homeOrAway, (HomeOrAway)Enum.Parse(typeof(HomeOrAway), (homeAway).ToString()), false, true, DataManager.PlayType.PTFriendlyBBR, DataManager.CareerType.FriendlyCareer, false);

				Stadium = (int)currentStadium.Target;

				// Raised with Value - 1, so btnStadium3 (Value 3) raises index 2.
				StadiumChanged?.Invoke(currentStadium.Value - 1);
			}

			CasperLog.Normal("CONFIRM!");

			// Every call ends by hiding, and hiding invokes the completion callback.
			Hide();
		}

		/// <summary>
		/// Runs the typed handler inside ClickUtils.SafeClick; an argument of any other type
		/// becomes null, which still hides the section.
		/// </summary>
		private void SelectStadium(object obj)
		{
			ClickUtils.SafeClick(() => SelectStadium(obj as MatchOptionsButton));
		}

		/// <summary>
		/// Forwards fast-value writes to TransformContainer under the "IFastAccess_SetFastValue"
		/// key.
		/// </summary>
		[AfterAspect("DisableAOAA")]
		void IFastAccess.SetFastValue(int token, int level, object value) 
		{
			TransformContainer.Call("IFastAccess_SetFastValue", this, token, level, value);
		}
	}
}
