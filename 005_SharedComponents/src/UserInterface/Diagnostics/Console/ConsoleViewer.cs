/*
 * Shows log entries from an ILoggerPlus as coloured lines in a scroll pane, one Textfield per
 * entry, with per-level filters and time and auto-scroll toggles kept in controlSettings. New
 * entries reach ShowNewLine through the logger's NewEntryAdded event and a task queued on the
 * application thread. A filter change or a logger swap rebuilds the whole pane from the logger's
 * LogEntries. The scroll pane is created in ConsoleViewer_AddedToStage, so the drawing methods
 * need the viewer on stage first, and every LogLevel that reaches them needs a controlSettings
 * entry.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Logs;
using SharedComponents.UserInterface.Control;
using Color = Ixtarex.Engine.UI.Flash.Mathematics.Color;

namespace SharedComponents.UserInterface.Diagnostics.Console
{
    public partial class ConsoleViewer : Sprite
    {
        /// <summary>
        /// First line after every clear or rebuild, drawn at size 14 with an extra newline. It is
        /// public and static, so a change applies to every viewer.
        /// </summary>
        public static string DEFAULT_TEXT = "Console loaded\n";

        /// <summary>
        /// ShowNewLine and MaxLinesToShowReached repeat 2000 and 10 as literals, so change those
        /// literals together with these constants.
        /// </summary>
        private const int MAX_ENTRIES_SHOWN = 2000;

        private const int NUM_LINES_TO_REMOVE = 10;

        private Ixtarex.Casper.Text.TextBox textBox;

        private Ixtarex.Casper.Interaction.ScrollPane scrollPane;

        private Textfield tf;

        private SimpleButton hideLog;

        private MovieClip background;

        private ILoggerPlus consoleLogger;

        /// <summary>
        /// Keyed by Enum so LogLevel and SettingsType values share one table. A level with no entry
        /// makes the indexer throw KeyNotFoundException.
        /// </summary>
        private Dictionary<Enum, ControlSettings> controlSettings;

        private bool isLogVisible;

        /// <summary>
        /// Number of lines now in the pane, the default text included once its add callback runs.
        /// It is reset to 0 on every rebuild.
        /// </summary>
        private int linesCont;

        public ConsoleViewer()
        {
        }

        public ConsoleViewer(ILoggerPlus consolelogger)
        {
        }

        public void RefreshScrollPane()
        {
            scrollPane.Reset();
        }

        /// <summary>
        /// Unsubscribes from the previous logger first, so a replaced logger stops adding lines.
        /// Then it redraws at once with the current filters. A null argument throws on the
        /// subscribe line.
        /// </summary>
        public void SetConsoleLogger(ILoggerPlus consolelogger)
        {
            if (consoleLogger != null)
            {
                consoleLogger.NewEntryAdded -= ConsoleLogger_NewEntryAdded;
            }
            consoleLogger = consolelogger;
            consoleLogger.NewEntryAdded += ConsoleLogger_NewEntryAdded;
            ShowEntriesFiltered();
        }

        /// <summary>
        /// ShowNewLine still skips levels whose setting is disabled, so the lines shown match
        /// ShowEntriesFiltered.
        /// </summary>
        public void ShowAllEntries()
        {
            ShowEntries(consoleLogger.LogEntries);
        }

        /// <summary>
        /// Copies the enabled entries into a new list, so the logger's own list is only read.
        /// </summary>
        public void ShowEntriesFiltered()
        {
            List<LogEntry> list = new List<LogEntry>();
            List<LogEntry> logEntries = consoleLogger.LogEntries;
            for (int i = 0; i < logEntries.Count; i++)
            {
                LogEntry item = logEntries[i];
                if (controlSettings[item.level].enabled)
                {
                    list.Add(item);
                }
            }
            ShowEntries(list);
        }

        /// <summary>
        /// Empties the pane and puts back the default text before clearing the logger's entries.
        /// </summary>
        public void ClearLog()
        {
            RefreshScrollPane();
            SetDefaultText();
            consoleLogger.RemoveAllEntries();
        }

        /// <summary>
        /// Replays a tap on that level's checkbox with no event data, taking the same path a user
        /// tap takes.
        /// </summary>
        public void TapCheckBoxByLevel(LogLevel logLevel)
        {
            controlSettings[logLevel].checkBox.OnTap(null);
        }

        /// <summary>
        /// The background is inset 10 on each axis, and the pane is made 40 narrower and 50 shorter
        /// than the background's resulting size, the same offsets InitBackground uses.
        /// </summary>
        public void Resize(float width, float height)
        {
            background.SetRectangle(width - 10f, height - 10f, null);
            scrollPane.Resize(background.width - 40f, background.height - 50f);
        }

        private void ShowNewLine(LogEntry entry)
        {
            // Trims on the 2001st line. It removes the ten oldest children at index 0, which the
            // first time includes the default text, and lowers the count from 2001 to 1991.
            if (MaxLinesToShowReached)
            {
                for (int i = 0; i < 10; i++)
                {
                    scrollPane.RemoveAt(0);
                }
                linesCont -= NUM_LINES_TO_REMOVE;
            }
            // Captured before the line is added, so it holds the position the pane was at: true
            // when it was not at the bottom.
            bool needsScroll = NeedsToScroll;
            string text = entry.text;
            if (controlSettings[entry.level].enabled)
            {
                // Each line uses the Console font at size 16 in its level's colour. The scroll
                // happens in the add callback, after the new line is in the pane.
                scrollPane.Add(new Textfield(text, "Console", 16f, new Color(controlSettings[entry.level].color), false, false, 139.50525f, 0f, 16f), -1, delegate
                {
                    if (needsScroll && IsAutoScrollEnabled)
                    {
                        scrollPane.ScrollPane.ScrollToBottom(0.5f);
                    }
                });
                // Counts only lines actually added. Filtered-out entries never change linesCont.
                linesCont++;
            }
        }

        /// <summary>
        /// controlID is parsed as an integer. A non-numeric ID throws FormatException, which the
        /// catch logs along with any failure inside the actions. IDs 0–1 toggle visibility and
        /// clear, 2–6 toggle one level each and rebuild, 7 toggles time and 8 toggles auto-scroll.
        /// </summary>
        private void ConsoleViewer_TouchTap(object sender, TouchEventArgs touchEvent)
        {
            try
            {
                switch (int.Parse(touchEvent.controlID))
                {
                case 0:
                    ToogleLogVisibility();
                    break;
                case 1:
                    ClearLog();
                    break;
                case 2:
                    controlSettings[LogLevel.Verbose].enabled = !controlSettings[LogLevel.Verbose].enabled;
                    linesCont = 0;
                    ShowEntriesFiltered();
                    break;
                case 3:
                    controlSettings[LogLevel.Info].enabled = !controlSettings[LogLevel.Info].enabled;
                    linesCont = 0;
                    ShowEntriesFiltered();
                    break;
                case 4:
                    controlSettings[LogLevel.Debug].enabled = !controlSettings[LogLevel.Debug].enabled;
                    linesCont = 0;
                    ShowEntriesFiltered();
                    break;
                case 5:
                    controlSettings[LogLevel.Warning].enabled = !controlSettings[LogLevel.Warning].enabled;
                    linesCont = 0;
                    ShowEntriesFiltered();
                    break;
                case 6:
                    controlSettings[LogLevel.Error].enabled = !controlSettings[LogLevel.Error].enabled;
                    linesCont = 0;
                    ShowEntriesFiltered();
                    break;
                case 7:
                    // Refreshes the pane, then rebuilds it, so existing lines are redrawn with the
                    // new time setting.
                    controlSettings[SettingsType.time].enabled = !controlSettings[SettingsType.time].enabled;
                    RefreshScrollPane();
                    ShowEntriesFiltered();
                    break;
                case 8:
                    // Only flips the flag. It takes effect on the next added line or rebuild.
                    controlSettings[SettingsType.autoScroll].enabled = !controlSettings[SettingsType.autoScroll].enabled;
                    break;
                }
            }
            catch (Exception ex)
            {
                l.NG.Engine.Log.Exception(ex, (string)null);
            }
        }

        /// <summary>
        /// Does not draw here. The entry goes to ShowNewLineOnApplicationThread, which queues a
        /// task that calls ShowNewLine.
        /// </summary>
        private void ConsoleLogger_NewEntryAdded(object sender, ConsoleLoggerEventArgs e)
        {
            ShowNewLineOnApplicationThread(e.logEntry);
        }

        /// <summary>
        /// Order matters: reset, then default text, then one ShowNewLine per entry. The single
        /// final scroll uses 0.1 instead of the 0.5 used for each new line.
        /// </summary>
        private void ShowEntries(List<LogEntry> entryList)
        {
            RefreshScrollPane();
            SetDefaultText();
            for (int i = 0; i < entryList.Count; i++)
            {
                ShowNewLine(entryList[i]);
            }
            if (IsAutoScrollEnabled)
            {
                scrollPane.ScrollPane.ScrollToBottom(0.1f);
            }
        }

        private bool MaxLinesToShowReached => linesCont > 2000;

        /// <summary>
        /// True whenever the pane is not scrolled fully down.
        /// </summary>
        private bool NeedsToScroll => scrollPane.ScrollPane.MaxVerticalPos != scrollPane.ScrollPane.VerticalPos;

        private bool IsAutoScrollEnabled => controlSettings[SettingsType.autoScroll].enabled;

        /// <summary>
        /// Sets the count to 0 before adding, so after the add callback the default line is counted
        /// as 1.
        /// </summary>
        private void SetDefaultText()
        {
            linesCont = 0;
            scrollPane.Add(new Textfield(DEFAULT_TEXT + "\n", "Console", 14f, new Color(controlSettings[LogLevel.Verbose].color), false, false, 139.50525f, 0f, 14f), -1, delegate
            {
                linesCont++;
            });
        }

        /// <summary>
        /// InitBackground creates the scroll pane that SetDefaultText adds to, so the two calls
        /// must stay in this order.
        /// </summary>
        private void ConsoleViewer_AddedToStage(object sender, EventArgs e)
        {
            InitBackground();
            InitControls(controlSettings);
            SetDefaultText();
        }

        private void ToogleLogVisibility()
        {
            isLogVisible = !isLogVisible;
            SetLogVisibility(isLogVisible);
        }

        /// <summary>
        /// Sets the sprite's own visible flag. On show with a non-empty log, it passes the newest
        /// entry to ShowNewLine once more.
        /// </summary>
        private void SetLogVisibility(bool isLogVisible)
        {
            List<LogEntry> logEntries = consoleLogger.LogEntries;
            visible = isLogVisible;
            if (isLogVisible && logEntries.Count > 0)
            {
                LogEntry entry = logEntries[logEntries.Count - 1];
                ShowNewLine(entry);
            }
        }

        /// <summary>
        /// Sizes the viewer to the stage and skins it, then creates the scroll pane at the same 40
        /// and 50 offsets Resize uses, with content dragging turned off.
        /// </summary>
        private void InitBackground()
        {
            SetRectangle(l.NG.Engine.Stage.Width, l.NG.Engine.Stage.Height, null);
            SetupBackground(new string[1]
            {
                "BackSrollDark"
            }, "BackConsoleDark", 6f);
            scrollPane = this.AddScrollPane(background.width - 40f, background.height - 50f, 20f, 40f, false, null);
            scrollPane.ScrollPane.DragContent = false;
            scrollPane.target.name = "ContentMask";
            scrollPane.widget.name = "SlideBar";
            scrollPane.widget.SetSpecialBackground(new string[1]
            {
                "SlideBarUp"
            }, "SlideBarDown");
        }

        /// <summary>
        /// Write-only: the value goes to tf as HTML text.
        /// </summary>
        private string LogText
        {
            set
            {
                tf.htmlText = value;
            }
        }

        [Fast]
        private void ShowNewLineOnApplicationThread(LogEntry entry)
        {
            // OneCoroutine is shared with the watermark, SWF controller and virtual controller,
            // so it is not cleared here: that would drop earlier lines and their tasks still
            // pending.
            l.NG.Engine.TaskDispatcher.SingleCoroutineManager.OneCoroutine.EnqueueTaskToBeExecutedOnApplicationThread(delegate
            {
                ShowNewLine(entry);
            });
        }

        /// <summary>
        /// One record per filter or toggle. color is turned into a Color for each line drawn, and
        /// needsRefresh defaults to true.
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

        /// <summary>
        /// Non-level keys stored in controlSettings next to the LogLevel keys.
        /// </summary>
        private enum SettingsType
        {
            time,
            filterEntries,
            autoScroll
        }
    }
}
