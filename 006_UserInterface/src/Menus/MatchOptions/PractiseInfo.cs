/*
 * Builds and runs the practice-match options panel: innings, home-or-away and difficulty button
 * groups. The chosen values are kept in private fields and read back through the NumInnings,
 * Location, Difficulty and Fatigue properties. SetUp must run first. It runs only once per
 * instance, fills the three button lists, gives each button its image and wires its click to a
 * Select method. Each Select method deactivates the previous button in its group, activates the
 * new one and copies the button's Value into the matching setting. Location changes also go out
 * through OnLocationChanged, and ShowAnimation and Hide drive the section transition and call the
 * stored completion action.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Game;
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Audio;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

using UserInterface.Core.Animation.Transitions;
using UserInterface.Menus.Shared.Interactive;
using ImageUtils = SharedComponents.UserInterface.ImageUtils;

namespace UserInterface.Menus.MatchOptions
{
	[ComposerAnalyzed]
	[FastAccess]
	public partial class PractiseInfo : Options.BaseSection, IFastAccess
	{
		/// <summary>
		/// Raised by SelectLocation after the Location property has been updated, carrying the
		/// resolved home/away value.
		/// </summary>
		public delegate void ChangePlayLocationDelegate(HomeOrAway location);
		public event ChangePlayLocationDelegate OnLocationChanged;
		
		/// <summary>
		/// Innings choice buttons; SetUp finds them by the name "btnInnings" followed by 1, 2, 3, 6
		/// or 9.
		/// </summary>
		public InningsSelectButton btnInnings1;
		public InningsSelectButton btnInnings2;
		public InningsSelectButton btnInnings3;
		public InningsSelectButton btnInnings6;
		public InningsSelectButton btnInnings9;

		/// <summary>
		/// SetUp gives btnHome Value 1 and btnAway Value 2, which SelectLocation maps to HA_HOME
		/// and HA_AWAY.
		/// </summary>
		public LocationButton btnHome;
		public LocationButton btnAway;

		/// <summary>
		/// SetUp gives these Values 0, 1 and 2, and SelectDifficulty casts those values straight to
		/// DB.DifficultyLevel.
		/// </summary>
		public MatchOptionsButton btnEasy;
		public MatchOptionsButton btnNormal;
		public MatchOptionsButton btnHard;
		
		public ConfirmButton btnContinue;

		public Textfield txtInnings;
		public Textfield txtLocation;
		public Textfield txtDifficulty;

		/// <summary>
		/// SetUp sizes the divider widths from this section's _width.
		/// </summary>
		public MovieClip dividerInnings;
		public MovieClip dividerLocation;
		public MovieClip dividerDifficulty;

		#region Private vars

		private const int MIN_STADIUM_VALUE = 1;

		/// <summary>
		/// Bridge results for each practice innings option, in the order 1, 2, 3, 6, 9; they are
		/// used only as the labels on the innings images.
		/// </summary>
		private List<int> inningsTotals;

		private List<InningsSelectButton> innings;
		private List<LocationButton> locations;
		private List<MatchOptionsButton> difficulty;

		/// <summary>
		/// The active button of each group; the Select methods use these to switch the old button
		/// off before activating the new one.
		/// </summary>
		private InningsSelectButton currentInnings;
		private LocationButton currentLocation;
		private MatchOptionsButton currentDifficulty;
		private MainBridgeComponent mainBridge;

		private float startingXPos;

		/// <summary>
		/// Stored by ShowAnimation and invoked by HideComplete.
		/// </summary>
		private System.Action completeFunction;
		
		private int numInnings;
		private HomeOrAway location;
		private DB.DifficultyLevel difficultyLevel;
		private bool fatigue;

		/// <summary>
		/// Set on the first SetUp call so that later calls return at once.
		/// </summary>
		private bool _wasInited;

		#endregion

		#region Properties

		/// <summary>
		/// These properties are read-only from outside; the Select methods write the backing field
		/// and then the property, so both end up holding the same value.
		/// </summary>
		public int NumInnings
		{
			get { return numInnings; }
			private set { numInnings = value; }
		}

		public HomeOrAway Location
		{
			get { return location; }
			private set { location = value; }
		}

		public DB.DifficultyLevel Difficulty
		{
			get { return difficultyLevel; }
			private set { difficultyLevel = value; }
		}

		public bool Fatigue
		{
			get { return fatigue; }
			private set { fatigue = value; }
		}

		#endregion

		/// <summary>
		/// Selects the side opposite to the one passed: HA_HOME selects btnAway, and any other
		/// value selects btnHome. SelectLocation then updates Location and raises OnLocationChanged
		/// with that opposite value.
		/// </summary>
		public void ChangePlayLocation(HomeOrAway location)
		{
			HomeOrAway newHomeAway = location == HomeOrAway.HA_HOME ? HomeOrAway.HA_AWAY : HomeOrAway.HA_HOME;
			SelectLocation(newHomeAway == HomeOrAway.HA_HOME ? btnHome : btnAway);
		}

		/// <summary>
		/// One-time initialisation; playerProfile and database are not read here. Every looked-up
		/// button, text field and divider is dereferenced directly, so all of them must exist in
		/// the layout.
		/// </summary>
		public void SetUp(Game.BBRPlayerProfileData playerProfile, MainBridgeComponent mainBridge, DB.Database database) 
		{
			if (_wasInited) return;
			_wasInited = true;

			this.mainBridge = mainBridge;
			startingXPos = x;

			inningsTotals = new List<int>();
			innings = new List<InningsSelectButton>();
			locations = new List<LocationButton>();
			difficulty = new List<MatchOptionsButton>();

			// The innings counts on offer; their order here decides which image and which
			// inningsTotals entry each button gets.
			List<int> tempInnings = new List<int> { 1, 2, 3, 6, 9 };

			for (int i = 0; i < tempInnings.Count; i++)
			{
				// Each entry is the bridge result for a key such as "GetOversForPractice_6",
				// unboxed to int, so the call throws if the result is null or not a boxed int.
				inningsTotals.Add((int)mainBridge.PerformGeneric("GetOversForPractice_" + tempInnings[i]));
			}

			// Each image goes into the child holder and is labelled with the matching total, e.g.
			// inningsTotals[3] for the 6-innings image.
			MovieClip inningsImage1 = ImageUtils.AddImage("ImageInnings1", GetChildHolder(), this, ID, UserInterface.Core.Navigation.MenuPlus.BACKGROUND_INTERFACE_SUFFIX, 0f, 0f, inningsTotals[0].ToString(), null, null, true, 0f, 55f);
			MovieClip inningsImage2 = ImageUtils.AddImage("ImageInnings2", GetChildHolder(), this, ID, UserInterface.Core.Navigation.MenuPlus.BACKGROUND_INTERFACE_SUFFIX, 0f, 0f, inningsTotals[1].ToString(), null, null, true, 0f, 55f);
			MovieClip inningsImage3 = ImageUtils.AddImage("ImageInnings3", GetChildHolder(), this, ID, UserInterface.Core.Navigation.MenuPlus.BACKGROUND_INTERFACE_SUFFIX, 0f, 0f, inningsTotals[2].ToString(), null, null, true, 0f, 55f);
			MovieClip inningsImage6 = ImageUtils.AddImage("ImageInnings6", GetChildHolder(), this, ID, UserInterface.Core.Navigation.MenuPlus.BACKGROUND_INTERFACE_SUFFIX, 0f, 0f, inningsTotals[3].ToString(), null, null, true, 0f, 55f);
			MovieClip inningsImage9 = ImageUtils.AddImage("ImageInnings9", GetChildHolder(), this, ID, UserInterface.Core.Navigation.MenuPlus.BACKGROUND_INTERFACE_SUFFIX, 0f, 0f, inningsTotals[4].ToString(), null, null, true, 0f, 55f);
			MovieClip locationImage1 = ImageUtils.AddImage("ImageLocation1", GetChildHolder(), this, ID, UserInterface.Core.Navigation.MenuPlus.BACKGROUND_INTERFACE_SUFFIX, 0f, 0f, 1.ToString());
			MovieClip locationImage2 = ImageUtils.AddImage("ImageLocation2", GetChildHolder(), this, ID, UserInterface.Core.Navigation.MenuPlus.BACKGROUND_INTERFACE_SUFFIX, 0f, 0f, 2.ToString());
			MovieClip diffImage1 = ImageUtils.AddImage("ImageDifficulty1", GetChildHolder(), this, ID, UserInterface.Core.Navigation.MenuPlus.BACKGROUND_INTERFACE_SUFFIX, 0f, 0f, 0.ToString());
			MovieClip diffImage2 = ImageUtils.AddImage("ImageDifficulty2", GetChildHolder(), this, ID, UserInterface.Core.Navigation.MenuPlus.BACKGROUND_INTERFACE_SUFFIX, 0f, 0f, 1.ToString());
			MovieClip diffImage3 = ImageUtils.AddImage("ImageDifficulty3", GetChildHolder(), this, ID, UserInterface.Core.Navigation.MenuPlus.BACKGROUND_INTERFACE_SUFFIX, 0f, 0f, 2.ToString());

			// Once every image exists the holder is detached from this section; the image clips
			// are kept in locals and handed to the buttons below.
			RemoveChild(GetChildHolder());

			// Innings

			for (int i = 0; i < tempInnings.Count; i++)
			{
				// For tempInnings[i] == 6 this looks up "btnInnings6".
				InningsSelectButton btnInnings = GetInningsFromString("btnInnings" + tempInnings[i]);
				btnInnings.Tag = "Innings";
				btnInnings.Name = "btnInnings";
				// The lambda calls the InningsSelectButton overload of SelectInnings directly, not
				// the object overload.
				btnInnings.SetUpClick((InningsSelectButton btn) => SelectInnings(btn));
				btnInnings.Value = tempInnings[i];				
				btnInnings.IsActive = false;
				
				// The bridge decides for each innings count whether the button can be used;
				// SelectInnings ignores clicks on a disabled button.
				btnInnings.Enabled = (bool)mainBridge.PerformGeneric("GetPractiseMatchControl_CanDisplay", tempInnings[i]);

				// Index i follows the order of tempInnings, so i == 3 is the 6-innings button and
				// gets inningsImage6.
				if (i == 0)
					btnInnings.ButtonImage = inningsImage1;
				else if (i == 1)
					btnInnings.ButtonImage = inningsImage2;
				else if (i == 2)
					btnInnings.ButtonImage = inningsImage3;
				else if (i == 3)
					btnInnings.ButtonImage = inningsImage6;
				else if (i == 4)
					btnInnings.ButtonImage = inningsImage9;

				// The 1-innings button becomes the starting current selection, while its IsActive
				// stays false and NumInnings is not set until a button is selected.
				if (tempInnings[i] == 1)
					currentInnings = btnInnings;

				innings.Add(btnInnings);
			}
			
			// Location

			following = currentInnings;

			// i == 1 builds btnHome with Value 1 and i == 2 builds btnAway with Value 2.
			for (int i = 1; i <= 2; i++)
			{
				LocationButton btnLocation = GetLocationFromString("btn" + (i == 1 ? "Home" : "Away"));
				btnLocation.Tag = "Location";
				btnLocation.Name = "btnLocation";
				btnLocation.SetUpClick((LocationButton btn) => SelectLocation(btn));
				btnLocation.Value = i;
				btnLocation.IsActive = false;
				btnLocation.ButtonImage = i == 1 ? locationImage1 : locationImage2;

				locations.Add(btnLocation);
			}

			// Difficulty

			for (int i = 0; i <= 2; i++)
			{
				// i = 0, 1, 2 map to btnEasy, btnNormal and btnHard, each with Value equal to i.
				MatchOptionsButton btnDifficulty = GetDifficultyFromString("btn" + (i == 0 ? "Easy" : i == 1 ? "Normal" : "Hard"));
				btnDifficulty.Tag = "Difficulty";
				btnDifficulty.Name = "btnDifficulty";
				btnDifficulty.SetUpClick((MatchOptionsButton btn) => SelectDifficulty(btn));
				btnDifficulty.Value = i;
				btnDifficulty.IsActive = false;
				btnDifficulty.ButtonImage = i == 0 ? diffImage1 : i == 1 ? diffImage2 : diffImage3;

				difficulty.Add(btnDifficulty);
			}

			// Normal is the starting current difficulty, which is the button SelectDifficulty
			// compares each tap against.
			currentDifficulty = btnNormal;

			// Each divider gets a quarter of (_width - 100), and each title gets a third of what
			// three dividers leave: with _width 900, the divider is 800 / 4 = 200 and the title is
			// (800 - 600) / 3 ≈ 66.7.
			dividerInnings.width = (this._width - 100) / 4f;
			txtInnings.width = (this._width - 100 - (float)(dividerInnings.width * 3f)) / 3f;

			dividerLocation.width = (this._width - 100) / 4f;
			txtLocation.width = (this._width - 100 - (float)(dividerInnings.width * 3f)) / 3f;

			dividerDifficulty.width = (this._width - 100) / 4f;
			txtDifficulty.width = (this._width - 100 - (float)(dividerInnings.width * 3f)) / 3f;
		}

		public void SetLanguage() 
		{
			TextAPI.SetTextForComponent(txtInnings, "MatchOptions_InningsTitle");
			TextAPI.SetTextForComponent(txtLocation, "MatchOptions_LocationTitle");
			TextAPI.SetTextForComponent(txtDifficulty, "MatchOptions_DifficultyTitle");
		}

		public void SetUpButtonsActions() 
		{
			// Continue passes null, so SelectLocation changes neither the selection nor Location.
			btnContinue.SetUpClick((ConfirmButton btn) => ClickUtils.SafeClick(() => SelectLocation(null)));
		}

		/// <summary>
		/// Stores the callback, then runs HideSection before ShowSection.
		/// </summary>
		public void ShowAnimation(System.Action complete)
		{
			completeFunction = complete;
			HideSection();
			ShowSection();
		}

		/// <summary>
		/// Calls HideComplete directly rather than from a tween, so the stored completion action
		/// runs right after HideSection.
		/// </summary>
		public override void Hide() 
		{
			HideSection();
			HideComplete(null, null);
		}

		/// <summary>
		/// Tween completion handler: it logs and moves the selection to the continue button.
		/// </summary>
		private void ShowComplete(Tween tween, object param) 
		{
			CasperLog.Normal("Playing DataOff from: " + Name);

			btnContinue.SelectButton();
		}

		private void HideComplete(Tween tween, object param) 
		{
			if (completeFunction != null) 
				completeFunction();
		}

		/// <summary>
		/// A disabled button is ignored and a null button changes nothing. Otherwise the previous
		/// button is deactivated, the new one is activated, and its Value (1, 2, 3, 6 or 9) is
		/// stored as NumInnings.
		/// </summary>
		private void SelectInnings(InningsSelectButton btn)
		{
			if (btn != null && !btn.Enabled)
			{
				return;
			}

			if (btn != null)
			{
				if (currentInnings != null)
					currentInnings.IsActive = false;

				currentInnings = btn;
				currentInnings.IsActive = true;

				// following is re-pointed at the new innings button only when the bridge reports
				// that hierarchy buttons are enabled.
				if (Bridge.getInstance().GetHierarchyButtonsEnabled())
				{
					following = null;
					following = currentInnings;
				}

				numInnings = currentInnings.Value;
				NumInnings = numInnings;
			}
		}

		/// <summary>
		/// Value 1 maps to HA_HOME and any other value to HA_AWAY. The event is raised only after
		/// Location is set, so handlers that read Location see the new side.
		/// </summary>
		private void SelectLocation(LocationButton btn)
		{
			if (btn != null)
			{
				if (currentLocation != null)
					currentLocation.IsActive = false;

				currentLocation = btn;
				currentLocation.IsActive = true;

				location = currentLocation.Value == 1 ? HomeOrAway.HA_HOME : HomeOrAway.HA_AWAY;
				Location = location;

				if (OnLocationChanged != null)
					OnLocationChanged(location);
			}
		}

		/// <summary>
		/// Reselecting the current button returns early. Value is cast straight to
		/// DB.DifficultyLevel, so the button Values must follow that enum's numbering.
		/// </summary>
		private void SelectDifficulty(MatchOptionsButton btn)
		{
			if (btn == currentDifficulty)
			{
				return;
			}
			
			if (btn != null)
			{
				if (currentDifficulty != null)
					currentDifficulty.IsActive = false;

				currentDifficulty = btn;
				currentDifficulty.IsActive = true;

				difficultyLevel = (DB.DifficultyLevel)currentDifficulty.Value;
				Difficulty = difficultyLevel;
				// Fatigue is true only when the selected level equals DIFFICULTY_MODE_REALISTIC.
				fatigue = (DB.DifficultyLevel)currentDifficulty.Value == DB.DifficultyLevel.DIFFICULTY_MODE_REALISTIC;
				Fatigue = fatigue;
			}
		}


		/// <summary>
		/// These object overloads run the typed handler through ClickUtils.SafeClick; the as cast
		/// turns an object of any other type into null, which the typed handler ignores.
		/// </summary>
		private void SelectInnings(object obj)
		{
			ClickUtils.SafeClick(() => SelectInnings(obj as InningsSelectButton));
		}

		private void SelectLocation(object obj)
		{
			ClickUtils.SafeClick(() => SelectLocation(obj as LocationButton));
		}

		private void SelectDifficulty(object obj)
		{
			ClickUtils.SafeClick(() => SelectDifficulty(obj as MatchOptionsButton));
		}

		/// <summary>
		/// Forwards fast-value writes to TransformContainer under the "IFastAccess_SetFastValue"
		/// key, passing this instance.
		/// </summary>
		[AfterAspect("DisableAOAA")]
		void IFastAccess.SetFastValue(int token, int level, object value) 
		{
			TransformContainer.Call("IFastAccess_SetFastValue", this, token, level, value);
		}
	}
}
