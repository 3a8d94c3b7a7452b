/*
 * A sprite that shows a logger's entries as coloured HTML lines in a scrolling text box, with a
 * checkbox for each log level, checkboxes for time, filtering and auto-scroll, and a hide button.
 * The settings dictionary and controls are built only when the sprite is added to the stage; until
 * then, incoming entries are saved but not shown. After that, each entry from the logger's event
 * is saved when filtering is off or its level is on, and shown when its level is on. Toggling a
 * level or time box clears the text and replays the saved entries through the level filter. The
 * text is capped by trimming 10 lines from the top once 2000 are shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Text;

using Ixtarex.Logs;

using SharedComponents.UserInterface.Control;
using SharedComponents.UserInterface.Utils;

namespace SharedComponents.UserInterface.Diagnostics.Console
{
	public class ConsoleViewer : Sprite
	{
        /// <summary>
        /// Text put in the box on stage setup and by ClearLog.
        /// </summary>
        public static string DEFAULT_TEXT = string.Empty;
		private const int MAX_ENTRIES_SHOWN = 2000;
		private const int NUM_LINES_TO_REMOVE = 10;

		private TextBox textBox;
		private ScrollPane scrollPane;
		private Textfield tf;
		private SimpleButton hideLog;
		private MovieClip background;

		private ILoggerPlus consoleLogger;
		/// <summary>
		/// Keys mix LogLevel and SettingsType values, hence the Enum key type. The dictionary is
		/// null until AddedToStage, and most members below read it, so they need the viewer to be
		/// on the stage first.
		/// </summary>
		private Dictionary<Enum, ControlSettings> controlSettings;

        private bool isLogVisible = true;
		/// <summary>
		/// Counts lines appended since the last clear or trim. This count, not the text, decides
		/// when trimming happens.
		/// </summary>
		private int linesCont = 0;
        private enum SettingsType { time, filterEntries, autoScroll }
        
		/// <summary>
		/// The colour is a hex string without '#'. needsRefresh tells the tap handler whether
		/// toggling must rebuild the shown text.
		/// </summary>
		private class ControlSettings
		{
			internal string color;
			internal bool enabled;
			internal string label;
			internal SimpleCheckBox checkBox;
			internal bool needsRefresh;

			internal ControlSettings(string color, bool enabled, string label, bool needsRefresh = true)
			{
				this.color = color;
				this.enabled = enabled;
				this.label = label;
				this.needsRefresh = needsRefresh;
			}
		}

		public ConsoleViewer()
		{
			AddedToStage += ConsoleViewer_AddedToStage;
		}

		public ConsoleViewer(ILoggerPlus consolelogger)
		{
            // Builds only the scroll pane and text box here; the checkboxes, hide button and
            // background wait for AddedToStage.
            scrollPane = new ScrollPane
            {
                HorizontalScroll = false
            };
			AddChild(scrollPane);
            tf = new Textfield
            {
                Width = scrollPane.Width,
                VAlign = TextFormatVAlign.BOTTOM,
                Multiline = true,
            };
            textBox = new TextBox(tf)
			{
				Width = scrollPane.Width,
				Html = true,
				HeightAdjustment = TextBox.AdjustmentType.FitToText
            };
			scrollPane.Content = textBox;

			SetConsoleLogger(consolelogger);

			AddedToStage += ConsoleViewer_AddedToStage;
		}

		/// <summary>
		/// Scrolls only when auto-scroll is on and the pane is not already at the bottom, so a user
		/// who scrolled up is moved back down on each new line only while auto-scroll is on.
		/// </summary>
		public void RefreshScrollPane()
		{
            scrollPane.Refresh(false);

			if (NeedsToScroll)
			{
				scrollPane.SetScroll(0, 1, true);
			}
		}

		public void SetConsoleLogger(ILoggerPlus consolelogger)
		{
			consoleLogger = consolelogger;
			consoleLogger.NewEntryAdded += ConsoleLogger_NewEntryAdded;
		}

		/// <summary>
		/// Appends to the current text without clearing it and ignores the level filters.
		/// </summary>
		public void ShowAllEntries() => ShowEntries(consoleLogger.GetEntries());

        public void ShowEntriesFiltered() => ShowEntries(GetFilteredList(consoleLogger.GetEntries()));

		/// <summary>
		/// Clears only what is shown; the logger keeps its saved entries, which ShowEntriesFiltered
		/// can replay.
		/// </summary>
		public void ClearLog()
		{
			linesCont = 0;
			SetDefaultText();
			RefreshScrollPane();
		}

		/// <summary>
		/// Dispatches a tap on that level's checkbox. This throws if the controls are not built
		/// yet, or if the level has no entry in the dictionary.
		/// </summary>
		public void TapCheckBoxByLevel(LogLevel logLevel) => controlSettings[logLevel].checkBox.DispatchTouchTap(new TouchEventArgs(TouchEventArgs.TouchType.TOUCH_TAP, true, true, 0, false, default(Ixtarex.Engine.Vector2), default(Ixtarex.Engine.Vector2)));

        public void Resize(float width, float height)
		{
			// A menu resizes what it holds when it goes on the stage, before this viewer has built
			// its controls there; they are laid out when they are built.
			if (controlSettings == null)
				return;

			// Lays the checkboxes out left to right along the bottom, 8 px apart. For example,
			// with boxes 95 wide they sit at X 0, 103, 206 and so on, and the hide button follows
			// the last one.
			float spaceCont = 0;
			SimpleCheckBox reference = null;
			foreach (KeyValuePair<Enum, ControlSettings> pair in controlSettings)
			{
				reference = pair.Value.checkBox;
				reference.Y = height - reference.Height;
				reference.X = spaceCont;
				spaceCont += reference.Width + 8;
			}

			hideLog.Y = height - hideLog.Height;
			hideLog.X = spaceCont;

			background.Width = width;
			background.Height = height;

			// reference is the last checkbox laid out; the pane fills the height above the
			// checkbox row.
			scrollPane.Height = height - reference.Height;
			scrollPane.Width = width;
			tf.Width = width;
			textBox.Width = width;
		}

		/// <summary>
		/// linesCont is lowered after trimming, so the next trim happens once the cap is reached
		/// again.
		/// </summary>
		private void ShowNewLine(LogEntry entry)
		{
			// For example, at 2000 lines the top 10 segments are dropped, the count becomes 1990,
			// and after this append it is 1991.
			if (MaxLinesToShowReached)
			{
				// Splits on "<br/>", the separator the lines are joined with.
				LogText = TrimLines(LogText, NUM_LINES_TO_REMOVE);
				linesCont = Math.Max(0, linesCont - NUM_LINES_TO_REMOVE);
			}
			// The colour comes from the entry's level, so a level missing from the dictionary
			// throws here.
			LogText += getHTMLText(controlSettings[entry.Level].color, composeMessage(entry), true);
			linesCont++;
			RefreshScrollPane();
		}

		private void ConsoleViewer_TouchTap(System.Object sender, TouchEventArgs touchEvent)
		{
			if (touchEvent.Target is SimpleCheckBox) //CheckBox events
			{
				// data holds the dictionary key that InitControls stored on the checkbox.
				Enum settingsType = ((SimpleCheckBox)touchEvent.Target).data as Enum;
				this.controlSettings[settingsType].enabled = !controlSettings[settingsType].enabled;

				if (controlSettings[settingsType].needsRefresh)
				{
					ClearLog();
					ShowEntriesFiltered();
				}
			}
			else if (touchEvent.Target is SimpleButton && ((SimpleButton)touchEvent.Target).data is Action)	//Button events
			{
				(((SimpleButton)touchEvent.Target).data as Action)();
			}
			else
			{
				System.Console.WriteLine(touchEvent.Target.ToString() + touchEvent.CurrentTarget.ToString());
			}
		}

		private void ConsoleLogger_NewEntryAdded(System.Object sender, ConsoleLoggerEventArgs e)
		{
			// Before stage setup there are no filters, so every entry is kept for a later replay.
			if (controlSettings == null)
			{
				(sender as ILoggerPlus)?.SaveEntry(e.logEntry);
				return;
			}
			// With filtering off, every entry is saved and only enabled levels are shown. With it
			// on, entries of disabled levels are not saved, so enabling that level later cannot
			// bring them back.
			if (NeedsToBeSaved(e.logEntry))
			{
				(sender as ILoggerPlus)?.SaveEntry(e.logEntry);

				if (NeedsToBeShown(e.logEntry))
				{
					ShowNewLine(e.logEntry);
					RefreshScrollPane();
				}
			}
		}

		private void ShowEntries(List<LogEntry> entryList) => entryList.ForEach(entry => ShowNewLine(entry));

        /// <summary>
        /// AsOrdered keeps the logger's order, so the replay matches the arrival order.
        /// </summary>
        private List<LogEntry> GetFilteredList(List<LogEntry> entryList) => entryList.AsParallel().AsOrdered().Where(entry => MeetsRequirements(entry)).ToList();

        private bool NeedsToBeSaved(LogEntry entry) => !IsFilteringEnabled() || IsFilterEnabled(entry.Level);

        private bool NeedsToBeShown(LogEntry entry) => IsFilterEnabled(entry.Level);

        private bool MeetsRequirements(LogEntry entry) => IsFilterEnabled(entry.Level);

        private bool IsFilteringEnabled() => controlSettings[SettingsType.filterEntries].enabled;

        private bool IsFilterEnabled(LogLevel logLevel) => controlSettings[logLevel].enabled;

		private bool MaxLinesToShowReached { get { return linesCont >= MAX_ENTRIES_SHOWN; } }

		/// <summary>
		/// For example, "a&lt;br/&gt;b&lt;br/&gt;c&lt;br/&gt;" split gives ["a","b","c",""];
		/// skipping 2 and joining gives "c&lt;br/&gt;".
		/// </summary>
		private string TrimLines(string str, int numLines) => String.Join("<br/>", str.Split(new[] { "<br/>" }, StringSplitOptions.None).Skip(numLines));

        /// <summary>
        /// For example, ("FF0000", "x", true) gives &lt;font
        /// color="#FF0000"&gt;x&lt;/font&gt;&lt;br/&gt;.
        /// </summary>
        private string getHTMLText(string color, string message, bool addReturn = false) => "<font color=\"#" + color + "\">" + message + "</font>" + (addReturn ? "<br/>" : string.Empty);

        /// <summary>
        /// Read when the line is composed, so toggling SHOW TIME only affects existing lines
        /// through the replay the tap handler triggers.
        /// </summary>
        private string composeMessage(LogEntry entry) => (controlSettings[SettingsType.time].enabled ? entry.Time + " - " : string.Empty) + entry.Message;

		private bool NeedsToScroll { get { return !scrollPane.ReachedBottom && IsAutoScrollEnabled; } }

		private bool IsAutoScrollEnabled => controlSettings[SettingsType.autoScroll].enabled;

        private void SetDefaultText() => LogText = DEFAULT_TEXT;

		/// <summary>
		/// All log levels start enabled with their own colour. SHOW TIME and FILTER ENTRIES start
		/// off and AUTO SCROLL starts on. The last two have needsRefresh false, so toggling them
		/// does not rebuild the text.
		/// </summary>
		private Dictionary<Enum, ControlSettings> CreateControlSettings() => new Dictionary<Enum, ControlSettings>()
		{
			{ LogLevel.Info,          		new ControlSettings("66FF33", true,  "INFO", true) },
			{ LogLevel.Debug,          	new ControlSettings("0066FF", true,  "DEBUG", true) },
			{ LogLevel.Warning,      		new ControlSettings("FF9900", true,  "WARNING", true) },
			{ LogLevel.Error,        		new ControlSettings("FF0000", true,  "ERROR", true) },
			{ LogLevel.Fatal,        		new ControlSettings("800000", true,  "FATAL", true) },
			{ LogLevel.Off,         		new ControlSettings("000000", true,  "NONE", true) },
			{ LogLevel.Verbose,       		new ControlSettings("FF00FF", true,  "SERVER", true) },
			{ SettingsType.time,      		new ControlSettings("FFFFFF", false, "SHOW TIME", true) },
			{ SettingsType.filterEntries,   new ControlSettings("FFFFFF", false, "FILTER ENTRIES", false) },
			{ SettingsType.autoScroll,   	new ControlSettings("FFFFFF", true, "AUTO SCROLL", false) },
		};

        private void ConsoleViewer_AddedToStage(System.Object sender, EventArgs e)
		{
			// Unsubscribes so that the settings and controls are built only once, even if the
			// sprite is added to a stage again.
			AddedToStage -= ConsoleViewer_AddedToStage;

			// Must come before InitControls, which iterates the settings and stores each checkbox
			// in them.
			controlSettings = CreateControlSettings();
			InitControls(controlSettings);
			SetDefaultText();
			InitBackground();
			// Subscribed last, so taps are handled only once the settings and controls exist.
			TouchTap += ConsoleViewer_TouchTap;
		}

		private void InitControls(Dictionary<Enum, ControlSettings> controlSettings)
		{
			float spaceCont = 0;
			foreach (KeyValuePair<Enum, ControlSettings> pair in controlSettings)
			{
				// Both labels use the setting's text; the selected label takes the setting's
				// colour and the unselected label is grey. Each box is 95 by 25.
				pair.Value.checkBox = SimpleCheckBox.GenerateInstance(getHTMLText(pair.Value.color, pair.Value.label, false), getHTMLText("666666", pair.Value.label, false), 95, 25);
				pair.Value.checkBox.data = pair.Key;
				pair.Value.checkBox.selectedClip.CenterChild(pair.Value.checkBox.selectedLabel);
				pair.Value.checkBox.unselectedClip.CenterChild(pair.Value.checkBox.unselectedLabel);
				pair.Value.checkBox.Selected = pair.Value.enabled;
				// Placed against the bottom of the current world bounds; Resize later repositions
				// the checkboxes.
				pair.Value.checkBox.Y = WorldBounds.Height - pair.Value.checkBox.Height;
				pair.Value.checkBox.X = spaceCont;
				spaceCont += pair.Value.checkBox.Width + 8;
				AddChild(pair.Value.checkBox);
			}

			hideLog = SimpleButton.GenerateInstance(getHTMLText("FFFFFF", "HIDE", false), 100, 25);
			hideLog.CenterChildren();
			hideLog.Y = WorldBounds.Height - hideLog.Height;
			hideLog.X = spaceCont;
			hideLog.data = new Action(ToogleLogVisibility);
			AddChild(hideLog);
		}

		private void ToogleLogVisibility()
		{
			isLogVisible = !isLogVisible;
			SetLogVisibility(isLogVisible);
		}

		/// <summary>
		/// The checkboxes and hide button stay visible, so the log can be shown again.
		/// </summary>
		private void SetLogVisibility(bool isLogVisible)
		{
			scrollPane.Visible = isLogVisible;
			textBox.Visible = isLogVisible;
			background.Visible = isLogVisible;
		}

		private void InitBackground()
		{
            // Sized to the sprite's bounds at setup time, then moved to index 0 so it draws behind
            // the other children.
            background = this.AddRect(Width, Height, 0x999999, 0x888888);
			SetChildIndex(background, 0);
		}
		/// <summary>
		/// All reads and writes of the shown HTML go through the text box's Text.
		/// </summary>
		private string LogText
		{
			get {return textBox.Text; }
			set { textBox.Text = value; }
		}
	}
}
