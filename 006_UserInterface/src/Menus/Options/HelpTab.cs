/*
 * Builds the screens of an options menu: a help tab button, a paged pitching tutorial, a language
 * list, a game settings panel with audio sliders and toggles, an about/credits panel and an
 * external-link section. Each section derives from BaseSection, which hides the section on back
 * and raises back or section events to subscribers. Each type also implements IFastAccess: its
 * static __FastAccessMap gives a field an integer token, and SetFastValue assigns the field that
 * matches that token. Most settings and profile changes go through the global
 * __Game__.GLOBE.Instance. The sections that hook up listeners expect a Show, SetUp or
 * AddListeners call first, and GameSettings and About offer a matching teardown call.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Events;
using SharedComponents.UserInterface.Control;

namespace UserInterface.Menus.Options {
	public partial class HelpTab : TabAudioButton, IFastAccess {
		/// <summary>
		/// Outer clip of the tab; the constructor adds it to this tab, and State setter changes
		/// drive its frame label.
		/// </summary>
		private Ixtarex.Engine.UI.Flash.Display.MovieClip _mainTabButton = null;
		/// <summary>
		/// Icon clip nested inside _mainTabButton, so it is placed and shown together with the
		/// button.
		/// </summary>
		private Ixtarex.Engine.UI.Flash.Display.MovieClip _icon = null;
		/// <summary>
		/// Token table for SetFastValue: _mainTabButton is 0 and _icon is 1, and these numbers must
		/// match the switch cases below.
		/// </summary>
		private static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap = new System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int>() {
			{ new Ixtarex.Aspects.FastTokenKey("UserInterface.Menus.Options.HelpTab", "_mainTabButton"), 0 },
			{ new Ixtarex.Aspects.FastTokenKey("UserInterface.Menus.Options.HelpTab", "_icon"), 1 },
		};
		
		/// <summary>
		/// Creates both clips and nests them as tab → _mainTabButton → _icon, so the icon takes on
		/// the button's position and visibility.
		/// </summary>
		public HelpTab() {
			this._mainTabButton = ((Ixtarex.Engine.UI.Flash.Display.MovieClip) Ixtarex.Engine.UI.Flash.Display.MovieClip.FastCreate(this, "UserInterface.Menus.Options.HelpTab", "_mainTabButton", 0));
			this._icon = ((Ixtarex.Engine.UI.Flash.Display.MovieClip) Ixtarex.Engine.UI.Flash.Display.MovieClip.FastCreate(this, "UserInterface.Menus.Options.HelpTab", "_icon", 0));
			this.AddChild(this._mainTabButton);
			
			// The icon is a child of the button clip, not of the tab, so a frame jump on the
			// button does not replace the icon.
			this._mainTabButton.AddChild(this._icon);
		}
		
		/// <summary>
		/// Moves the icon to the named frame, then turns off hit testing on it so clicks reach the
		/// button beneath.
		/// </summary>
		public void SetIcon(string iconFrame) {
			this._icon.GotoAndStop(iconFrame);
			this._icon.HitTestDisable();
		}
		
		/// <summary>
		/// Setter only: stores the state through the base class, then shows the matching label on
		/// the button clip.
		/// </summary>
		public override string State {
			set {
				base.State = value;
				// Reads this.state only after the base setter has run, so the label shown is the
				// state that was just assigned.
				this._mainTabButton.JumpToLabelAndStop(this.state);
			}
		}
		
		/// <summary>
		/// Assigns the field whose token the value belongs to, casting value to that field's type;
		/// a wrong type throws InvalidCastException.
		/// </summary>
		void Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value) {
			switch (token) {
				case 0:
				this._mainTabButton = (Ixtarex.Engine.UI.Flash.Display.MovieClip) value;
				return;
				case 1:
				this._icon = (Ixtarex.Engine.UI.Flash.Display.MovieClip) value;
				return;
			}
			// A token with no case here, meaning it is not in __FastAccessMap, ends in
			// InvalidProgramException.
			throw new System.InvalidProgramException();
		}
	}
	/// <summary>
	/// Help page for pitching: it wraps a PitchingTutorial and updates a page counter and the
	/// next/previous buttons after each page turn.
	/// </summary>
	public class PitchingHelp : BaseSection, IFastAccess {
		public UserInterface.Menus.Shared.Tutorial.PitchingTutorial pitchingTutorial = null;
		public UserInterface.Menus.Shared.Interactive.TabButton nextButton = null;
		public UserInterface.Menus.Shared.Interactive.TabButton prevButton = null;
		public Ixtarex.Engine.UI.Flash.Text.Textfield pageCount = null;
		public Ixtarex.Engine.UI.Flash.Display.MovieClip title = null;
		/// <summary>
		/// Set only through SetFastValue token 5; SetLanguage positions the buttons from the
		/// tutorial offsets instead.
		/// </summary>
		private float nextButtonX = 0f;
		private float prevButtonX = 0f;
		/// <summary>
		/// Tokens 0 to 6 follow field order and must stay in step with the cases of SetFastValue.
		/// </summary>
		private static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap = new System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int>() {
			{ new Ixtarex.Aspects.FastTokenKey("UserInterface.Menus.Options.PitchingHelp", "pitchingTutorial"), 0 },
			{ new Ixtarex.Aspects.FastTokenKey("UserInterface.Menus.Options.PitchingHelp", "nextButton"), 1 },
			{ new Ixtarex.Aspects.FastTokenKey("UserInterface.Menus.Options.PitchingHelp", "prevButton"), 2 },
			{ new Ixtarex.Aspects.FastTokenKey("UserInterface.Menus.Options.PitchingHelp", "pageCount"), 3 },
			{ new Ixtarex.Aspects.FastTokenKey("UserInterface.Menus.Options.PitchingHelp", "title"), 4 },
			{ new Ixtarex.Aspects.FastTokenKey("UserInterface.Menus.Options.PitchingHelp", "nextButtonX"), 5 },
			{ new Ixtarex.Aspects.FastTokenKey("UserInterface.Menus.Options.PitchingHelp", "prevButtonX"), 6 },
		};
		
		/// <summary>
		/// Creates the five display fields; nextButtonX and prevButtonX keep 0 until set through
		/// SetFastValue.
		/// </summary>
		public PitchingHelp() {
			this.pitchingTutorial = ((UserInterface.Menus.Shared.Tutorial.PitchingTutorial) UserInterface.Menus.Shared.Tutorial.PitchingTutorial.FastCreate(this, "UserInterface.Menus.Options.PitchingHelp", "pitchingTutorial", 0));
			this.nextButton = ((UserInterface.Menus.Shared.Interactive.TabButton) UserInterface.Menus.Shared.Interactive.TabButton.FastCreate(this, "UserInterface.Menus.Options.PitchingHelp", "nextButton", 0));
			this.prevButton = ((UserInterface.Menus.Shared.Interactive.TabButton) UserInterface.Menus.Shared.Interactive.TabButton.FastCreate(this, "UserInterface.Menus.Options.PitchingHelp", "prevButton", 0));
			this.pageCount = ((Ixtarex.Engine.UI.Flash.Text.Textfield) Ixtarex.Engine.UI.Flash.Text.Textfield.FastCreate(this, "UserInterface.Menus.Options.PitchingHelp", "pageCount", 0));
			this.title = ((Ixtarex.Engine.UI.Flash.Display.MovieClip) Ixtarex.Engine.UI.Flash.Display.MovieClip.FastCreate(this, "UserInterface.Menus.Options.PitchingHelp", "title", 0));
		}
		
		/// <summary>
		/// Chooses the title frame label from the login streak: the value is streak + 2 as an int
		/// with ".00" appended, so streak 1 gives "3.00" and streak 0 gives "2.00".
		/// </summary>
		private void UpdateTitle() {
			this.title.GotoAndStop(((int)(__Game__.GLOBE.Instance.PlayerProfile.LoginInfo.BBR_Streak + 2)) + ".00");
		}
		
		/// <summary>
		/// Applies localized text, then positions the counter, title and buttons with the offset
		/// set that matches the player's streak.
		/// </summary>
		public void SetLanguage() {
			this.prevButton.txt.text = Localization.COMMON_back();
			// Counter text is the localized word, a space, then current/max page, for example
			// "<word> 2/5".
			this.pageCount.text = Localization.OPTIONS_havesummer_page() + " " + this.pitchingTutorial.PageCount + "/" + this.pitchingTutorial.PageMax;
			// The chain maps the streak to an offset set: 1 → MetalOffset, 2 → ChoiceOffset, 3 or
			// more → BBROffset, anything else, including 0 and negatives → WoodOffset.
			UserInterface.Menus.Shared.Tutorial.PitchingHelpOffset localOffset = null;
			if (__Game__.GLOBE.Instance.PlayerProfile.LoginInfo.BBR_Streak == 2) {
				localOffset = this.pitchingTutorial.ChoiceOffset;
			} else if (__Game__.GLOBE.Instance.PlayerProfile.LoginInfo.BBR_Streak == 1) {
				localOffset = this.pitchingTutorial.MetalOffset;
			} else if (__Game__.GLOBE.Instance.PlayerProfile.LoginInfo.BBR_Streak >= 3) {
				localOffset = this.pitchingTutorial.BBROffset;
			} else {
				localOffset = this.pitchingTutorial.WoodOffset;
			}
			// Every x position comes from the offset picked above, so a null offset from the
			// tutorial throws here.
			this.pageCount.x = localOffset.PageCounter;
			this.title.x = localOffset.Title;
			this.prevButton.x = localOffset.PrevButton;
			this.nextButton.x = localOffset.NextButton;
			// The title frame is set last, after the title has been moved to its new x.
			UpdateTitle();
		}
		
		/// <summary>
		/// Passes the same controller input to both page buttons so both react to it.
		/// </summary>
		public void SetController(ControllerInput controllerInput) {
			this.nextButton.SetController(controllerInput);
			this.prevButton.SetController(controllerInput);
		}
		
		/// <summary>
		/// Shows the section, resets the tutorial with the player's unlocked coaches, registers the
		/// page-button click handlers and draws the first page state.
		/// </summary>
		public override void Show() {
			this.Visible = true;
			// The tutorial reset comes before SetPage so that the counter and button states read
			// the new page count and maximum.
			this.pitchingTutorial.Reset(__Game__.GLOBE.Instance.PlayerProfile.PlayerInventory.UnlockedCoaches);
			// Show adds these handlers every time it runs, and nothing in this type removes them.
			this.nextButton.addEventListener(TextButtonEvent.CLICK, this.NextPage);
			this.prevButton.addEventListener(TextButtonEvent.CLICK, this.PrevPage);
			this.SetPage();
		}
		
		/// <summary>
		/// Makes the counter and both buttons visible and enabled, writes the counter text, then
		/// hides one button at an edge.
		/// </summary>
		private void SetPage() {
			this.pageCount.visible = true;
			this.nextButton.Enabled = true;
			this.prevButton.Enabled = true;
			this.nextButton.visible = true;
			this.prevButton.visible = true;
			this.pageCount.text = Localization.OPTIONS_havesummer_page() + " " + this.pitchingTutorial.PageCount + "/" + this.pitchingTutorial.PageMax;
			// The checks are exclusive and the last-page check runs first: on page max the next
			// button is hidden, otherwise on page 1 the previous button is hidden.
			if (this.pitchingTutorial.PageCount == this.pitchingTutorial.PageMax) {
				this.nextButton.Enabled = false;
				this.nextButton.visible = false;
			} else if (this.pitchingTutorial.PageCount == 1) {
				this.prevButton.Enabled = false;
				this.prevButton.visible = false;
			}
		}
		
		/// <summary>
		/// Click handler: turns the tutorial forward, then redraws the counter and buttons.
		/// </summary>
		private void NextPage(object obj) {
			this.pitchingTutorial.NextPage();
			this.SetPage();
		}
		
		/// <summary>
		/// Click handler: turns the tutorial back, then redraws the counter and buttons.
		/// </summary>
		private void PrevPage(object obj) {
			this.pitchingTutorial.PrevPage();
			this.SetPage();
		}
		
		/// <summary>
		/// Tokens 5 and 6 unbox value as float, so a boxed value of any other type throws
		/// InvalidCastException.
		/// </summary>
		void Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value) {
			switch (token) {
				case 0:
				this.pitchingTutorial = (UserInterface.Menus.Shared.Tutorial.PitchingTutorial) value;
				return;
				case 1:
				this.nextButton = (UserInterface.Menus.Shared.Interactive.TabButton) value;
				return;
				case 2:
				this.prevButton = (UserInterface.Menus.Shared.Interactive.TabButton) value;
				return;
				case 3:
				this.pageCount = (Ixtarex.Engine.UI.Flash.Text.Textfield) value;
				return;
				case 4:
				this.title = (Ixtarex.Engine.UI.Flash.Display.MovieClip) value;
				return;
				case 5:
				this.nextButtonX = (float) value;
				return;
				case 6:
				this.prevButtonX = (float) value;
				return;
			}
			// Unknown tokens end here with InvalidProgramException.
			throw new System.InvalidProgramException();
		}
	}
	public partial class BaseSection : Ixtarex.Engine.UI.Flash.Display.MovieClip, IFastAccess {
		/// <summary>
		/// Hides the section, then tells BackPressed subscribers, passing this section as the
		/// argument.
		/// </summary>
		public void PressBack(object obj) {
			// The delegate only sets Visible to false; it runs at once on the next line with a
			// null argument, which it ignores.
			System.Action<object> action = delegate (object on) {
				this.Visible = false;
			};		
			action(null);
			// The null check means nothing is raised when no one has subscribed.
			if (this.backPressed != null) {
				this.backPressed(this);
			}
		}
		/// <summary>
		/// Public event over the private backPressed field; add and remove change that field
		/// directly.
		/// </summary>
		public event BackPressedDelegate BackPressed {
			add {
				this.backPressed += value;
			}
			remove {
				this.backPressed -= value;
			}
		}
		/// <summary>
		/// Raises SectionPressed with this section as the argument, and does nothing when there are
		/// no subscribers.
		/// </summary>
		public void PressSection(object obj) {
			if (this.sectionPressed != null) {
				this.sectionPressed(this);
			}
		}
		/// <summary>
		/// Public event over the private sectionPressed field.
		/// </summary>
		public event SectionPressedDelegate SectionPressed {
			add {
				this.sectionPressed += value;
			}
			remove {
				this.sectionPressed -= value;
			}
		}
		public void ChangeSection(object obj) {
		}
		/// <summary>
		/// Empty hooks that subclasses such as PitchingHelp and LanguageSelection override.
		/// </summary>
		public virtual void Show() {
		}
		public virtual void Hide() {
		}
		/// <summary>
		/// Saves profile data through JeevesCProfile for any subclass that calls it.
		/// </summary>
		protected void SaveProfile() {
			JeevesCProfile.SaveProfileData();
		}
		
		/// <summary>
		/// Every section calls JeevesCProfile.Init when it is built, so any subclass constructor
		/// runs it first.
		/// </summary>
		public BaseSection() {
			JeevesCProfile.Init();
		}
		
		/// <summary>
		/// The switch has no cases, so every call throws InvalidProgramException, which agrees with
		/// the empty token map below.
		/// </summary>
		void Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value) {
			switch (token) {
				
			}
			throw new System.InvalidProgramException();
		}
		private BackPressedDelegate backPressed;
		private static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap = new System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int>() {
		};
		public delegate void BackPressedDelegate(object obj);
		private SectionPressedDelegate sectionPressed;
		public delegate void SectionPressedDelegate(object obj);
	}
	public partial class GameInfo : BaseSection, IFastAccess {
		/// <summary>
		/// Raises ExternalLinkPressed with the given link type, and does nothing when there are no
		/// subscribers.
		/// </summary>
		public void PressExternalLink(BridgeTypes.ExternalLinkType type) {
			if (this.externalLinkPressed != null) {
				this.externalLinkPressed(type);
			}
		}
		public event ExternalLinkPressedDelegate ExternalLinkPressed {
			add {
				this.externalLinkPressed += value;
			}
			remove {
				this.externalLinkPressed -= value;
			}
		}
		
		public GameInfo() {
		}
		
		public void SetUpButtonsActions() {
		}
		
		public void SetLanguage() {
		}
		
		/// <summary>
		/// Handler-shaped wrapper: ignores its argument and always requests the IN_APP link.
		/// </summary>
		private void GotoExternalLink(object obj) {
			this.PressExternalLink(BridgeTypes.ExternalLinkType.IN_APP);
		}
		
		/// <summary>
		/// Overload taking an object array: it also ignores its argument, and its call picks the
		/// public overload that takes the enum.
		/// </summary>
		private void PressExternalLink(object[] param) {
			this.PressExternalLink(BridgeTypes.ExternalLinkType.IN_APP);
		}
		
		/// <summary>
		/// Only token 0 is known, and it sets txtLinks; any other token throws
		/// InvalidProgramException.
		/// </summary>
		void Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value) {
			switch (token) {
				case 0:
				this.txtLinks = (Ixtarex.Engine.UI.Flash.Text.Textfield) value;
				return;
			}
			throw new System.InvalidProgramException();
		}
		private ExternalLinkPressedDelegate externalLinkPressed;
		public Ixtarex.Engine.UI.Flash.Text.Textfield txtLinks = null;
		/// <summary>
		/// Maps txtLinks to token 0, which matches the single case in SetFastValue.
		/// </summary>
		private static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap = new System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int>() {
			{ new Ixtarex.Aspects.FastTokenKey("UserInterface.Menus.Options.GameInfo", "txtLinks"), 0 },
		};
		public delegate void ExternalLinkPressedDelegate(BridgeTypes.ExternalLinkType type);
	}
	/// <summary>
	/// Credits panel: a scrollable AboutPane with a Scroller kept in step in both directions
	/// through drag and click handlers.
	/// </summary>
	public class About : BaseSection, IFastAccess {
		public AboutPane aboutPane = null;
		public Scroller scroller = null;

		public About() {
		}

		/// <summary>
		/// Passes the credit list straight to the pane.
		/// </summary>
		public void SetItems(System.Collections.Generic.List<DB.Credit> list) {
			this.aboutPane.SetItems(list);
		}

		/// <summary>
		/// Setter only: sets the scroller height as an int, turns off the scroller's own scrolling
		/// and masks the pane to the visible area.
		/// </summary>
		public override float Height {
			set {
				this.scroller.Height = (int) value;
				this.scroller.Scrollable = false;
				// The mask sits at (0,0) and is 20 narrower than the scroller; a scroller width of
				// 500 gives a 480-wide mask with the untruncated height.
				this.aboutPane.Mask = new Ixtarex.Engine.UI.Flash.Display.Shape(true, true).XYPosition(0f, 0f).DrawRectangle((float) (this.scroller.Width - 20), value, -1, 0.PctColor());
			}
		}

		/// <summary>
		/// Pane drag events (change, begin and complete) move the slider, and scroller clicks move
		/// the pane, so each side follows the other.
		/// </summary>
		public void AddListeners() {
			this.aboutPane.Pane.addEventListener(Ixtarex.Casper.DragEvents.CasperDragEvent.SCROLL_DRAG_CHANGE, this.SyncSlider);
			this.aboutPane.Pane.addEventListener(Ixtarex.Casper.DragEvents.CasperDragEvent.DRAG_BEGIN, this.SyncSlider);
			this.aboutPane.Pane.addEventListener(Ixtarex.Casper.DragEvents.CasperDragEvent.DRAG_COMPLETE, this.SyncSlider);
			this.scroller.AfterClicked = this.Scroll;
		}

		/// <summary>
		/// Undoes AddListeners with the same event and handler pairs, and clears AfterClicked.
		/// </summary>
		public void RemoveListeners() {
			this.aboutPane.Pane.removeEventListener(Ixtarex.Casper.DragEvents.CasperDragEvent.SCROLL_DRAG_CHANGE, this.SyncSlider);
			this.aboutPane.Pane.removeEventListener(Ixtarex.Casper.DragEvents.CasperDragEvent.DRAG_BEGIN, this.SyncSlider);
			this.aboutPane.Pane.removeEventListener(Ixtarex.Casper.DragEvents.CasperDragEvent.DRAG_COMPLETE, this.SyncSlider);
			this.scroller.AfterClicked = null;
		}

		/// <summary>
		/// Copies the pane's vertical scroll percent onto the scroller bar; the argument is not
		/// used.
		/// </summary>
		private void SyncSlider(Ixtarex.Casper.Interaction.ScrollPane scrollpane = null) {
			this.scroller.Bar.ScrollPercentTo(this.aboutPane.Pane.VScrollPercent);
		}

		/// <summary>
		/// Copies the bar's percent onto the pane; despite the null default it needs a real bar,
		/// because scrollBar is dereferenced.
		/// </summary>
		private void SyncPane(Ixtarex.Casper.Interaction.ScrollBar scrollBar = null) {
			this.aboutPane.Pane.ScrollToVPercent = scrollBar.ScrollPercent;
		}

		/// <summary>
		/// Scroller click callback: passes the scroller's own bar, so SyncPane always gets a bar
		/// that is not null.
		/// </summary>
		private void Scroll(object obj) {
			this.SyncPane(this.scroller.Bar);
		}
		
		void Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value) {
			switch (token) {
				
			}
			throw new System.InvalidProgramException();
		}
		private static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap = new System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int>() {
		};
	}
	/// <summary>
	/// Settings panel: it reads the profile into sliders and toggles, writes user changes back
	/// through GLOBE and saves settings.
	/// </summary>
	public class GameSettings : BaseSection, IFastAccess {
		public Scroller scroller = null;
		public GameSettingsPane pane = null;
		private MainBridgeComponent mainBridge;
		private AlertBridgeComponent alertBridge;
		/// <summary>
		/// Never assigned here, so it keeps the int default of 0 in the volume changes below.
		/// </summary>
		private static int SLIDER_CHANGE_AMOUNT;
		private bool _isControlManual;
		/// <summary>
		/// Every control property below reads through this cast; if pane.Content is not a
		/// GameSettingsContent it returns null, and any property access then throws.
		/// </summary>
		private GameSettingsContent content {
			get {
				return this.pane.Content as GameSettingsContent;
			}
		}

		internal UserInterface.Menus.Shared.Settings.AudioSliderBar fxslider {
			get {
				return this.content.fxslider;
			}
		}

		internal UserInterface.Menus.Shared.Settings.AudioSliderBar musicslider {
			get {
				return this.content.musicslider;
			}
		}

		internal UserInterface.Menus.Shared.Settings.AudioSliderBar voiceslider {
			get {
				return this.content.voiceslider;
			}
		}

		private UserInterface.Menus.Shared.Settings.AudioSliderBar voiceChatSlider {
			get {
				return this.content.btnVoiceChatVolumen;
			}
		}

		internal UserInterface.Menus.Shared.Settings.AudioToggleButton btnHaptic {
			get {
				return this.content.btnHaptic;
			}
		}

		internal UserInterface.Menus.Shared.Settings.AudioToggleButton btnSubtitles {
			get {
				return this.content.btnSubtitles;
			}
		}

		private UserInterface.Menus.Shared.Settings.AudioToggleButton btnEmotes {
			get {
				return this.content.btnEmotes;
			}
		}

		private UserInterface.Menus.Shared.Settings.AudioToggleButton btnVoiceChat {
			get {
				return this.content.btnVoiceChat;
			}
		}

		private UserInterface.Menus.Shared.Settings.AudioToggleButton btnDataCollection {
			get {
				return this.content.btnDataCollection;
			}
		}

		private SettingsAutoControlButton buttonControlAuto {
			get {
				return this.content.btnSettingsControlAuto;
			}
		}

		private SettingsManualControlButton buttonControlManual {
			get {
				return this.content.btnSettingsControlManual;
			}
		}

		private Ixtarex.Engine.UI.Flash.Display.MovieClip dividerLeft {
			get {
				return this.content.dividerLeft;
			}
		}

		private Ixtarex.Engine.UI.Flash.Display.MovieClip dividerRight {
			get {
				return this.content.dividerRight;
			}
		}

		private Ixtarex.Engine.UI.Flash.Display.MovieClip dividerDataCollection {
			get {
				return this.content.dividerDataCollection;
			}
		}

		private Ixtarex.Engine.UI.Flash.Text.Textfield txtAudio {
			get {
				return this.content.txtAudio;
			}
		}

		private Ixtarex.Engine.UI.Flash.Text.Textfield txtGameplay {
			get {
				return this.content.txtGameplay;
			}
		}

		private Ixtarex.Engine.UI.Flash.Text.Textfield txtControls {
			get {
				return this.content.txtControls;
			}
		}

		private Ixtarex.Engine.UI.Flash.Text.Textfield txtCaptionAuto {
			get {
				return this.content.txtCaptionAuto;
			}
		}

		private Ixtarex.Engine.UI.Flash.Text.Textfield txtCaptionManual {
			get {
				return this.content.txtCaptionManual;
			}
		}
		private static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap = new System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int>() {
		};
		
		public GameSettings() {
		}
		
		/// <summary>
		/// Stores the bridges, fills the controls from the profile, registers the voice-auth
		/// listener and control listeners, styles the dividers and subscribes to authentication
		/// updates.
		/// </summary>
		public void SetUp(Game.BBRPlayerProfileData playerProfile, MainBridgeComponent mainBridge, AlertBridgeComponent alertBridge) {
			this.mainBridge = mainBridge;
			this.alertBridge = alertBridge;
			// Each slider gets one Increase followed by one Reduce before the profile values are
			// applied.
			this.fxslider.Increase();
			this.fxslider.Reduce();
			this.musicslider.Increase();
			this.musicslider.Reduce();
			this.voiceslider.Increase();
			this.voiceslider.Reduce();
			this.voiceChatSlider.Increase();
			this.voiceChatSlider.Reduce();
			// Only fx, music and voices come from the profile here; the voice chat slider position
			// is not set by this call.
			this.UpdateAudioValues(playerProfile.Fx, playerProfile.Music, playerProfile.Voices);
			this.btnHaptic.Value = playerProfile.Haptic;
			this.btnSubtitles.Value = playerProfile.Subtitles;
			this.btnEmotes.Value = playerProfile.ShowEmotes;
			this.btnVoiceChat.Value = playerProfile.VoiceChat;
			this.btnDataCollection.Value = playerProfile.DataCollection;
			// Runs before any control-mode click, so it uses the current _isControlManual, which
			// starts as false (auto highlighted).
			this.UpdateCaptionsColors();
			// The voice chat toggle is shown only when the main bridge reports voice chat enabled.
			this.btnVoiceChat.Visible = this.mainBridge.IsVoiceChatEnabled();
			// Looks up the command ID for "GetVoiceAuthentication" by name and routes its replies
			// to OnVoiceChatData.
			this.alertBridge.MSRegisterListener(this.mainBridge.getCommandIDByClientCommandName("GetVoiceAuthentication"), new GetVoiceAuthenticationDelegate(this.OnVoiceChatData));
			// Removes listeners before adding them, so a repeated SetUp starts from a removed
			// state.
			this.RemoveListeners();
			this.AddListeners();
			// Sets r, g and b to 200 on all three dividers; the dividers are visible only when the
			// active profile is thin.
			this.dividerLeft.r = 200f;
			this.dividerRight.r = 200f;
			this.dividerDataCollection.r = 200f;
			this.dividerRight.g = 200f;
			this.dividerDataCollection.g = 200f;
			this.dividerLeft.g = 200f;
			this.dividerRight.b = 200f;
			this.dividerDataCollection.b = 200f;
			this.dividerLeft.b = 200f;
			this.dividerRight.Visible = __Game__.GLOBE.Instance.ProfileManager.IsActiveProfileThin();
			this.dividerDataCollection.Visible = __Game__.GLOBE.Instance.ProfileManager.IsActiveProfileThin();
			this.dividerLeft.Visible = __Game__.GLOBE.Instance.ProfileManager.IsActiveProfileThin();
			// Subscribes with a new delegate instance; UnSet removes an equal delegate for the
			// same target and method, which C# delegate equality allows.
			this.alertBridge.OnAuthenticationUpdated += new AlertBridgeComponent.AuthenticationUpdatedDelegate(this.AlertBridge_OnAuthenticationUpdated);
		}
		
		/// <summary>
		/// Removes control listeners, drops the main bridge and unsubscribes from authentication
		/// updates; the argument is not used.
		/// </summary>
		public void UnSet(MainBridgeComponent mainBridge) {
			this.RemoveListeners();
			this.mainBridge = null;
			// alertBridge is kept, and UnSet uses it here, so it must still be set from SetUp.
			this.alertBridge.OnAuthenticationUpdated -= new AlertBridgeComponent.AuthenticationUpdatedDelegate(this.AlertBridge_OnAuthenticationUpdated);
		}
		
		/// <summary>
		/// Detaches each slider and toggle, then the pane content.
		/// </summary>
		public void RemoveListeners() {
			this.fxslider.RemoveListeners();
			this.musicslider.RemoveListeners();
			this.voiceslider.RemoveListeners();
			this.voiceChatSlider.RemoveListeners();
			this.btnHaptic.RemoveListeners();
			this.btnSubtitles.RemoveListeners();
			this.btnEmotes.RemoveListeners();
			this.btnVoiceChat.RemoveListeners();
			this.btnDataCollection.RemoveListeners();
			this.pane.Content.RemoveListeners();
		}
		
		/// <summary>
		/// Attaches each slider and toggle, then the pane; it mirrors RemoveListeners.
		/// </summary>
		public void AddListeners() {
			this.fxslider.AddListeners();
			this.musicslider.AddListeners();
			this.voiceslider.AddListeners();
			this.voiceChatSlider.AddListeners();
			this.btnHaptic.AddListeners();
			this.btnSubtitles.AddListeners();
			this.btnEmotes.AddListeners();
			this.btnVoiceChat.AddListeners();
			this.btnDataCollection.AddListeners();
			this.pane.AddListeners();
		}
		
		private void AlertBridge_OnAuthenticationUpdated() {
		}
		
		/// <summary>
		/// Connects scroller clicks to pane sync, the four control-mode callbacks and the toggle
		/// handlers, which fire on each toggle's STOP_PLAY event.
		/// </summary>
		public void SetUpButtonsActions() {
			this.scroller.AfterClicked = this.Scroll;
			// The auto buttons set AUTO or AUTO_PADLESS and pass false; the manual buttons set
			// MANUAL or MANUAL_PADLESS and pass true, so the highlight follows the chosen family.
			this.buttonControlAuto.AfterClickedControl = delegate () {
				__Game__.GLOBE.Instance.UIGameLogic.SetControlMode(ControlMode.AUTO);
				this.OnControlsReceived(false);
			};
			this.buttonControlAuto.AfterClickedPadless = delegate () {
				__Game__.GLOBE.Instance.UIGameLogic.SetControlMode(ControlMode.AUTO_PADLESS);
				this.OnControlsReceived(false);
			};
			this.buttonControlManual.AfterClickedControl = delegate () {
				__Game__.GLOBE.Instance.UIGameLogic.SetControlMode(ControlMode.MANUAL);
				this.OnControlsReceived(true);
			};
			this.buttonControlManual.AfterClickedPadless = delegate () {
				__Game__.GLOBE.Instance.UIGameLogic.SetControlMode(ControlMode.MANUAL_PADLESS);
				this.OnControlsReceived(true);
			};
			this.btnHaptic.BtnOnClick.addEventListener(Ixtarex.Casper.Animation.MovieClipControllerEvent.STOP_PLAY, this.ToogleHaptic);
			this.btnSubtitles.BtnOnClick.addEventListener(Ixtarex.Casper.Animation.MovieClipControllerEvent.STOP_PLAY, this.ToggleSubtitles);
			this.btnEmotes.BtnOnClick.addEventListener(Ixtarex.Casper.Animation.MovieClipControllerEvent.STOP_PLAY, this.ToggleEmotes);
			this.btnVoiceChat.BtnOnClick.addEventListener(Ixtarex.Casper.Animation.MovieClipControllerEvent.STOP_PLAY, this.ToggleVoiceChat);
			this.btnDataCollection.BtnOnClick.addEventListener(Ixtarex.Casper.Animation.MovieClipControllerEvent.STOP_PLAY, this.ToggleDataCollection);
		}
		
		/// <summary>
		/// Sets the localized captions, then copies the current GLOBE settings into the toggles and
		/// volume labels.
		/// </summary>
		public void SetLanguage() {
			this.txtAudio.text = Localization.SETTINGS_audio_caption();
			this.txtGameplay.text = Localization.SETTINGS_game_settings_caption();
			this.txtControls.text = Localization.SETTINGS_controls_caption();
			this.txtCaptionAuto.text = Localization.SETTINGS_controls_automatic_bat_not_needed();
			this.txtCaptionManual.text = Localization.SETTINGS_controls_manual_use_joystick();
			this.btnHaptic.SetText(Localization.SETTINGS_haptic_feedback());
			this.btnSubtitles.SetText(Localization.SETTINGS_subtitles());
			this.btnEmotes.SetText(Localization.SETTINGS_player_interaction());
			this.btnVoiceChat.SetText(Localization.SETTINGS_voice_chat());
			this.btnDataCollection.SetText(Localization.SETTINGS_data_collection());
			// Volume labels are "x " followed by the current settings value, for example "x 5"
			// when FxInitialVolume is 5.
			this.fxslider.VolumenController.SetLanguage("x " + __Game__.GLOBE.Instance.Settings.FxInitialVolume);
			this.fxslider.SoundController.SetLanguage(Localization.SETTINGS_sfx_caption());
			this.musicslider.VolumenController.SetLanguage("x " + __Game__.GLOBE.Instance.Settings.MusicInitialVolume);
			this.musicslider.SoundController.SetLanguage(Localization.SETTINGS_music_caption());
			this.voiceslider.VolumenController.SetLanguage("x " + __Game__.GLOBE.Instance.Settings.VoiceInitialVolume);
			this.voiceslider.SoundController.SetLanguage(Localization.SETTINGS_voiceover_caption());
			this.voiceChatSlider.VolumenController.SetLanguage("x " + __Game__.GLOBE.Instance.Settings.VoiceChatVolume);
			this.voiceChatSlider.SoundController.SetLanguage(Localization.SETTINGS_voice_chat_volume());
			this.btnHaptic.SetAudioValue(__Game__.GLOBE.Instance.Settings.Haptic);
			this.btnSubtitles.SetAudioValue(__Game__.GLOBE.Instance.Settings.Subtitles);
			this.btnEmotes.SetAudioValue(__Game__.GLOBE.Instance.Settings.ShowEmotes);
			this.btnVoiceChat.SetAudioValue(__Game__.GLOBE.Instance.Settings.VoiceChat);
			this.btnDataCollection.SetAudioValue(__Game__.GLOBE.Instance.Settings.DataCollection);
			this.fxslider.VolumenController.Text = "x " + __Game__.GLOBE.Instance.Settings.FxInitialVolume;
			this.musicslider.VolumenController.Text = "x " + __Game__.GLOBE.Instance.Settings.MusicInitialVolume;
			this.voiceslider.VolumenController.Text = "x " + __Game__.GLOBE.Instance.Settings.VoiceInitialVolume;
			this.voiceChatSlider.VolumenController.Text = "x " + __Game__.GLOBE.Instance.Settings.VoiceChatVolume;
			// On a thin profile the three dividers get scaleY 15.
			if (__Game__.GLOBE.Instance.ProfileManager.IsActiveProfileThin()) {
				this.dividerDataCollection.scaleY = 15f;
				this.dividerRight.scaleY = 15f;
				this.dividerLeft.scaleY = 15f;
			}
		}
		
		private void OnVoiceChatData(int voice) {
		}
		
		private void Scroll(object obj) {
			this.SyncPane(this.scroller.Bar);
		}
		
		private void SyncSlider(Ixtarex.Casper.Interaction.ScrollPane scrollpane = null) {
			this.scroller.Bar.ScrollPercentTo(this.pane.content.VScrollPercent);
		}
		
		private void SyncPane(Ixtarex.Casper.Interaction.ScrollBar scrollBar = null) {
			this.pane.content.ScrollToVPercent = scrollBar.ScrollPercent;
		}
		
		/// <summary>
		/// Both fx handlers do the same thing: step the fx slider by SLIDER_CHANGE_AMOUNT, save,
		/// then play the confirm sound.
		/// </summary>
		private void IncreaseAudioSlider(object obj) {
			this.ChangeVolumeAndSaveProfile(this.fxslider.Bar);
			__Game__.GLOBE.Instance.PlaySound(__Game__.GLOBE.SoundId.SOUND_INTERFACE_YES);
		}
		
		private void ReduceSlider(object obj) {
			this.ChangeVolumeAndSaveProfile(this.fxslider.Bar);
			__Game__.GLOBE.Instance.PlaySound(__Game__.GLOBE.SoundId.SOUND_INTERFACE_YES);
		}
		
		private void OnData(int fx, int music, int voice) {
			this.UpdateAudioValues(fx, music, voice);
		}
		
		/// <summary>
		/// Chooses the channel by reference equality with each slider's bar; a bar that matches
		/// none of them is ignored.
		/// </summary>
		private void ChangeVolume(Ixtarex.Casper.Interaction.ScrollBar scrollBar) {
			float percent;
			if (scrollBar == this.fxslider.Bar) {
				// The new level is the current number plus SLIDER_CHANGE_AMOUNT, clamped to [0,
				// Maximum]; with number 12 and Maximum 10 it becomes 10. GLOBE applies it and
				// returns the value the bar then shows.
				percent = (float)__Game__.GLOBE.Instance.ChangeFxVol((int)Ixtarex.Engine.Math.Mathf.Clamp(scrollBar.NumberRange.Number + GameSettings.SLIDER_CHANGE_AMOUNT, 0f, scrollBar.NumberRange.Maximum));
				scrollBar.ScrollPercent = this.fxslider.GetPercent(percent);
				this.fxslider.VolumenController.Text = "x " + __Game__.GLOBE.Instance.Settings.FxInitialVolume;
			} else if (scrollBar == this.musicslider.Bar) {
				percent = (float)__Game__.GLOBE.Instance.ChangeMusicVol((int)Ixtarex.Engine.Math.Mathf.Clamp(scrollBar.NumberRange.Number + GameSettings.SLIDER_CHANGE_AMOUNT, 0f, scrollBar.NumberRange.Maximum));
				scrollBar.ScrollPercent = this.musicslider.GetPercent(percent);
				this.musicslider.VolumenController.Text = "x " + __Game__.GLOBE.Instance.Settings.MusicInitialVolume;
			} else if (scrollBar == this.voiceslider.Bar) {
				percent = (float)__Game__.GLOBE.Instance.ChangeVoiceVol((int)Ixtarex.Engine.Math.Mathf.Clamp(scrollBar.NumberRange.Number + GameSettings.SLIDER_CHANGE_AMOUNT, 0f, scrollBar.NumberRange.Maximum));
				scrollBar.ScrollPercent = this.voiceslider.GetPercent(percent);
				this.voiceslider.VolumenController.Text = "x " + __Game__.GLOBE.Instance.Settings.VoiceInitialVolume;
			}
		}
		
		/// <summary>
		/// Applies the change before saving, so SaveSettings stores the new volume.
		/// </summary>
		private void ChangeVolumeAndSaveProfile(Ixtarex.Casper.Interaction.ScrollBar scrollBar) {
			this.ChangeVolume(scrollBar);
			__Game__.GLOBE.Instance.SaveSettings();
		}
		
		/// <summary>
		/// Places each of the three audio bars at the percent for its raw value and refreshes the
		/// labels from the settings.
		/// </summary>
		private void UpdateAudioValues(int fxvalue, int musicValue, int voicesValue) {
			this.fxslider.Bar.ScrollPercent = this.fxslider.GetPercent(fxvalue);
			this.fxslider.VolumenController.Text = "x " + __Game__.GLOBE.Instance.Settings.FxInitialVolume;
			this.musicslider.Bar.ScrollPercent = this.musicslider.GetPercent(musicValue);
			this.musicslider.VolumenController.Text = "x " + __Game__.GLOBE.Instance.Settings.MusicInitialVolume;
			this.voiceslider.Bar.ScrollPercent = this.voiceslider.GetPercent(voicesValue);
			this.voiceslider.VolumenController.Text = "x " + __Game__.GLOBE.Instance.Settings.VoiceInitialVolume;
		}
		
		/// <summary>
		/// Reads the toggle's current Value and hands it to GLOBE.
		/// </summary>
		private void ToogleHaptic(object obj) {
			bool hapticOn = this.btnHaptic.Value;
			__Game__.GLOBE.Instance.ToggleHaptic(hapticOn);
		}
		
		private void ToggleSubtitles(object obj) {
			bool subtitlesOn = this.btnSubtitles.Value;
			// The subtitles command is sent only when GLOBE returns true.
			if (__Game__.GLOBE.Instance.ToggleSubtitles(subtitlesOn)) {
				this.alertBridge.MSSendCommand("UpdateSubtitles", 2500, null);
			}
		}
		
		private void ToggleEmotes(object obj) {
			bool emotesOn = this.btnEmotes.Value;
			if (__Game__.GLOBE.Instance.ToggleEmotes(emotesOn)) {
				this.alertBridge.MSSendCommand("UpdateEmotes", 2500, null);
			}
		}
		
		private void ToggleDataCollection(object obj) {
			bool dataCollectionOn = this.btnDataCollection.Value;
			__Game__.GLOBE.Instance.ToggleDataCollection(dataCollectionOn);
		}
		
		/// <summary>
		/// Works like ChangeVolume for the voice chat channel only, with the same clamp to [0,
		/// Maximum].
		/// </summary>
		private void ChangeVoiceChatVolume(Ixtarex.Casper.Interaction.ScrollBar scrollBar) {
			float percent = (float)__Game__.GLOBE.Instance.ChangeVoiceChatVol((int)Ixtarex.Engine.Math.Mathf.Clamp(scrollBar.NumberRange.Number + GameSettings.SLIDER_CHANGE_AMOUNT, 0f, scrollBar.NumberRange.Maximum));
			scrollBar.ScrollPercent = this.voiceChatSlider.GetPercent(percent);
			this.voiceChatSlider.VolumenController.Text = "x " + __Game__.GLOBE.Instance.Settings.VoiceChatVolume;
		}
		
		private void ToggleVoiceChat(object obj) {
			bool voiceChatOn = this.btnVoiceChat.Value;
			__Game__.GLOBE.Instance.ToggleVoiceChat(voiceChatOn);
		}
		
		/// <summary>
		/// Both voice chat handlers change the volume, save settings and play the confirm sound, in
		/// that order.
		/// </summary>
		private void IncreaseVoiceChatSlider(object obj) {
			this.ChangeVoiceChatVolume(this.voiceChatSlider.Bar);
			__Game__.GLOBE.Instance.SaveSettings();
			__Game__.GLOBE.Instance.PlaySound(__Game__.GLOBE.SoundId.SOUND_INTERFACE_YES);
		}
		
		private void ReduceVoiceChatSlider(object obj) {
			this.ChangeVoiceChatVolume(this.voiceChatSlider.Bar);
			__Game__.GLOBE.Instance.SaveSettings();
			__Game__.GLOBE.Instance.PlaySound(__Game__.GLOBE.SoundId.SOUND_INTERFACE_YES);
		}
		
		/// <summary>
		/// Records the mode through IsControlManual, which recolors the captions, then switches the
		/// two button backgrounds between selected and unselected.
		/// </summary>
		private void OnControlsReceived(bool isControlManual) {
			this.IsControlManual = isControlManual;
			if (this._isControlManual) {
				this.buttonControlAuto.background.gotoAndStop("unselected");
				this.buttonControlManual.background.gotoAndStop("selected");
			} else {
				this.buttonControlAuto.background.gotoAndStop("selected");
				this.buttonControlManual.background.gotoAndStop("unselected");
			}
		}
		
		/// <summary>
		/// Setter only; it keeps the caption colors in step with the stored mode.
		/// </summary>
		internal bool IsControlManual {
			set {
				this._isControlManual = value;
				this.UpdateCaptionsColors();
			}
		}
		
		/// <summary>
		/// Resets both captions to unselected, then marks the caption for the current mode as
		/// "action".
		/// </summary>
		private void UpdateCaptionsColors() {
			this.txtCaptionAuto.Applycolormatrix = "action_unselected";
			this.txtCaptionManual.Applycolormatrix = "action_unselected";
			if (this._isControlManual) {
				this.txtCaptionManual.Applycolormatrix = "action";
			} else {
				this.txtCaptionAuto.Applycolormatrix = "action";
			}
		}
		
		public override float Height {
			set {
				int truncatedHeight = (int) value;
				this.scroller.Height = truncatedHeight;
				this.pane.Height = truncatedHeight;
				this.scroller.Scrollable = false;
				// contentOffset uses integer division on the truncated height: a height of 601.8
				// gives truncatedHeight 601, then 601 / 2 = 300 plus 30, so 330. The mask starts at
				// -contentOffset so its top edge lines up with the shifted content, and it takes
				// the unrounded height.
				this.pane.contentOffset = truncatedHeight / 2 + 15 * 2;
				this.pane.Mask = new Ixtarex.Engine.UI.Flash.Display.Shape(true, true).XYPosition(0f, -this.pane.contentOffset).DrawRectangle((float) (this.scroller.Width - 20), value, -1, 0.PctColor());
			}
		}
		
		/// <summary>
		/// No tokens are defined for GameSettings, so every call throws.
		/// </summary>
		void Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value) {
			switch (token) {
				
			}
			throw new System.InvalidProgramException();
		}
	}
	/// <summary>
	/// Language picker: it shows only the supported languages from a container of TabButtons and
	/// saves the player's choice.
	/// </summary>
	public class LanguageSelection : BaseSection, IFastAccess {
		public Ixtarex.Engine.UI.Flash.Display.MovieClip buttonsContainer = null;
		/// <summary>
		/// The button that was active last; it starts null, so the first choice has nothing to
		/// deactivate.
		/// </summary>
		private UserInterface.Menus.Shared.Interactive.TabButton lastSelection = null;
		private static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap = new System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int>() {
			{ new Ixtarex.Aspects.FastTokenKey("UserInterface.Menus.Options.LanguageSelection", "buttonsContainer"), 0 },
			{ new Ixtarex.Aspects.FastTokenKey("UserInterface.Menus.Options.LanguageSelection", "lastSelection"), 1 },
		};
		
		public void SetLanguage() {
		}
		
		/// <summary>
		/// Every child of buttonsContainer must be a TabButton, because the cast below throws
		/// otherwise.
		/// </summary>
		public override void Show() {
			this.Visible = true;
			System.Collections.Generic.List<UserInterface.Menus.Shared.Interactive.TabButton> localList = new System.Collections.Generic.List<UserInterface.Menus.Shared.Interactive.TabButton>();
			int index = 0;
			for (int numChildren = this.buttonsContainer.NumChildren; index < numChildren; index++) {
				UserInterface.Menus.Shared.Interactive.TabButton btn = (UserInterface.Menus.Shared.Interactive.TabButton)this.buttonsContainer.Get(index);
				// Each button's value is read as a language enum; supported ones get a click
				// handler and join the layout list, and the rest are disabled and hidden.
				if (Translate.IsSupportedLanguage((Ixtarex.Engine.Localization.EGameLanguages)btn.value)) {
					btn.addEventListener(TextButtonEvent.CLICK, this.SelectLanguage);
					localList.Add(btn);
				} else {
					btn.CanBePressed = false;
					btn.Visible = false;
				}
			}
			// Lays out only the visible buttons vertically, so hidden languages leave no gaps.
			UserInterface.Menus.Shared.Components.ListPositionAlign localListPositionAlign1 = new UserInterface.Menus.Shared.Components.ListPositionAlign();
			localListPositionAlign1.SetList(localList, 528f, 18f, 3, UserInterface.Menus.Shared.Components.ListPositionAlign.Orientation.VERTICAL);
			localListPositionAlign1.AlignList();
		}
		
		/// <summary>
		/// Stores the chosen language in the settings, moves the active highlight, saves the
		/// setting, then reloads language data and fonts.
		/// </summary>
		private void SelectLanguage(object obj) {
			UserInterface.Menus.Shared.Interactive.TabButton localComponent = UserInterface.Menus.Shared.Interactive.TabButton.GetValue(obj);
			__Game__.GLOBE.Instance.Settings.Language = (int)localComponent.value;
			if (this.lastSelection != null) {
				this.lastSelection.Active = false;
			}
			localComponent.Active = true;
			this.lastSelection = localComponent;
			// Saves the language number under the Language key so the choice is kept.
			JeevesCProfile.SetNumber(__Game__.GLOBE.PlayerPrefs.Language, __Game__.GLOBE.Instance.Settings.Language);
			// LangSet runs after the setting is stored, so it sees the new language before the
			// fonts are initialized.
			__Game__.GLOBE.Instance.LangSet();
			Translate.InitializeEmbeddedFonts();
		}
		
		public LanguageSelection() {
		}
		
		/// <summary>
		/// Token 0 sets buttonsContainer and token 1 sets lastSelection; any other token throws.
		/// </summary>
		void Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value) {
			switch (token) {
				case 0:
				this.buttonsContainer = (Ixtarex.Engine.UI.Flash.Display.MovieClip) value;
				return;
				case 1:
				this.lastSelection = (UserInterface.Menus.Shared.Interactive.TabButton) value;
				return;
			}
			throw new System.InvalidProgramException();
		}
	}
}
