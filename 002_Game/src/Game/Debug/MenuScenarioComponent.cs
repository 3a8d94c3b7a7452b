/*
 * Drives an automated walk through the menus from a scenario of chained actions, optionally
 * checking localization or text size on each screen and logging every step. Settings arrive
 * through the write-only properties or ParseCommandLine, and OnStart creates the multi-platform
 * logger and marks the first run. RunAction performs one action (tap, bridge event, list selection
 * or end), and RunChecksAndContinue inspects the current view. If the checks pass, DelayAction
 * schedules the next action on a timer whose callback re-enters RunAction. BridgeEventHandler
 * consumes actions from the head of the list as bridge events arrive. Failures and missing targets
 * call EndScenario, which logs the outcome, updates shared storage and publishes the final log.
 */
using System.Collections.Generic;
using Ixtarex.Casper.Reflection;
using Ixtarex.Logs;
using Ixtarex.Util;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.Cache;
using Ixtarex.Engine.IO.Network;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Logs;
using Ixtarex.Vss.Source.SharedDefinitions.String;
using SharedComponents.UserInterface;
using Ixtarex.Engine.UI;
using Ixtarex.Engine.UI.Flash.Base;
using Ixtarex.Engine.Utility;
using System.Linq;
using Newtonsoft.Json;
using System;
using Ixtarex.Aspects;

namespace Game.Debug
{
    /// <summary>
    /// This is a minimalist automation tool for menu navigation
    /// The scenario is a sequence of actions that when started will execute one at a time
    /// each action is 1. optionally delayed, 2. a prerequisite is called to wait until completion if needed,
    /// 3. the action itself
    /// The available actions are: tap on some UI object, trigger some bridge event, select next item in a drop down or list
    /// </summary>
    [ComponentAttribute("Debug/MenuScenarioComponent", false)]
    public partial class MenuScenarioComponent : Component
    {
        /// <summary>
        /// Also reinitializes the multi-platform logger, using metaServerIp as its name or a fixed
        /// default when that is empty; _multiPlatformLogger must already exist, and OnStart creates
        /// it.
        /// </summary>
        public string LogOutputFolder { set { logOutputFolder = value; _multiPlatformLogger.InitForWeb(value, String.IsNullOrEmpty(metaServerIp) ? "CPPLogger" : metaServerIp); } }
        /// <summary>
        /// Also copies the flag onto the current scenario, so a scenario must be loaded before this
        /// is set.
        /// </summary>
        public bool ExitOnCompletion { set { exitOnCompletion = value; _currentScenario.allowExit = value; } }
        /// <summary>
        /// Storing the name runs LoadScenario immediately.
        /// </summary>
        public string MenuScenario { set { menuScenario = value; LoadScenario(value); } }
        /// <summary>
        /// Each assignment opens a new FileLogger on the path in overwrite mode.
        /// </summary>
        public string DebugLogFile { set { debugLogFile = value; _selfLogger = new FileLogger(value); } }
        public CheckType Check { set => check = value; }
        public string Language { set => language = value; }
        public string MetaServerIp { set => metaServerIp = value; }

        /// <summary>
        /// Carries one field for each settable option exposed above.
        /// </summary>
        private class CommandLineArguments
        {
            public bool ExitOnCompletion;
            public string MenuScenario;
            public string DebugLogFile;
            public string Language;
            public CheckType Check;
            public string LogOutputFolder;
            public string MetaServerIp;
        }

        private const string ScenarioFolderName = "Scenarios";

        /// <summary>
        /// None makes RunAction skip the action body, and EndScenario ends the run when it is
        /// executed.
        /// </summary>
        private enum ScenarioActionType
        {
            None,
            Tap,
            RaiseBridgeEvent,
            SelectNextListItem,
            EndScenario
        }

        // This is to collect comma separated numbers where sometimes one can be left out
        // meaning that the parser will need to know if this specific number is the minimum or maximum limit
        private struct Range
        {
            public int? min;
            public int? max;
        }

        /// <summary>
        /// One step of a scenario. The public fields describe the step as configured. The internal
        /// fields hold run state: done marks completion, validating and validated track the
        /// validator timer, and nextAction links the chain that RunAction follows.
        /// </summary>
        private class ScenarioAction
        {
            /// <summary>
            /// Name of a command that the validator timer invokes; a true bool or a nonzero int
            /// result marks the action validated.
            /// </summary>
            public string validator;
            public uint validatorTimeout;

            /// <summary>
            /// Milliseconds to wait before the action runs; DelayAction divides by 1000, so 1500
            /// becomes a 1.5 second timer.
            /// </summary>
            public uint delay;
            public ScenarioActionType type;
            public string targetName;
            public bool checkLocalization;
            public bool checkSize;
            /// <summary>
            /// In BridgeEventHandler a repeating action stays at the head of the list instead of
            /// being removed, and on a failed check RunChecksAndContinue trims the list back to it.
            /// </summary>
            public bool repeat;

            /// <summary>
            /// Only min is read, as the offset subtracted when scrolling a list after a selection.
            /// </summary>
            public Range indexRange;
            public string id;

            /// <summary>
            /// A nonzero index stops RunAction from starting a validator timer for this action.
            /// </summary>
            internal int index;
            internal int story;
            internal bool done;
            internal bool validated;
            internal bool validating;

            internal ScenarioAction nextAction;
            internal string nextActionId;
            internal object validatorParam;
            
            internal bool checkInvisible;
            internal List<System.Text.RegularExpressions.Regex> checkList;
        }

        /// <summary>
        /// A loaded scenario: the ordered actions and two regex ignore lists. Localization ignores
        /// are matched against text field names. Size ignores are matched against the tapped
        /// target's name in RunAction and against displayed text in RunChecksAndContinue. A
        /// minimumFontSize of 0 disables the font allowance; a positive value lets fonts at least
        /// that large pass the overflow check.
        /// </summary>
        private class Scenario
        {
            public readonly List<ScenarioAction> actions = new List<ScenarioAction>();
            public readonly List<System.Text.RegularExpressions.Regex> localizationIgnoreList = new List<System.Text.RegularExpressions.Regex>();
            public readonly List<System.Text.RegularExpressions.Regex> sizeIgnoreList = new List<System.Text.RegularExpressions.Regex>();
            /// <summary>
            /// When true, finishing the last listed action ends the run, and the localization scan
            /// during taps is skipped.
            /// </summary>
            public bool allowExit;
            public int minimumFontSize;
        }

        public enum CheckType
        {
            None,
            Localization,
            Size
        }

        /// <summary>
        /// Gates every write of the shared IsRunning key.
        /// </summary>
        static readonly bool localStorageAvailable;
        Scenario _currentScenario;
        /// <summary>
        /// Outcome reported by EndScenario; RunScenario sets it to true only when local storage is
        /// available.
        /// </summary>
        bool _checkResult;
        FileLogger _selfLogger;
        MultiPlatformLogger _multiPlatformLogger;
        /// <summary>
        /// True from OnStart until the first RunAction finishes; while it is true, RunAction skips
        /// the action body but still advances to nextAction.
        /// </summary>
        bool _firstRun;
        string logOutputFolder;
        bool exitOnCompletion;
        string menuScenario;
        string debugLogFile;
        CheckType check;
        string language;
        string metaServerIp;

        /// <summary>
        /// Ends any scenario in progress first, then marks the run as started in shared storage.
        /// </summary>
        public void RunScenario()
        {
            EndScenario();

            if (localStorageAvailable)
            {
                // Same table and key as in EndScenario, so both methods address one record.
                SharedObjectId id = new SharedObjectId((int)ClientStorageAndRuleTableReferences.ClientStorageTables.AUTO_RESPONDER, 100);
                bool status = true;
                _checkResult = status;
                RefreshableResolver.Instance.GetData(id, "", (item => false)).SetKeyValue("IsRunning", status);
            }
        }

        public override void OnStart()
        {
            // Settings are parsed before the logger is built so that metaServerIp is known below.
            ParseCommandLine();

            _multiPlatformLogger = new MultiPlatformLogger();

            if (String.IsNullOrEmpty(this.metaServerIp) == false)
            {
                // Web logging is set up only when a meta server address was supplied.
                _multiPlatformLogger.InitForWeb(this.metaServerIp);
            }

            _firstRun = true;

            LogMessage( "MenuScenarioComponent (version 0.7.3) starting", LogLevel.Debug);
        }

        /// <summary>
        /// Sends each message to the file logger, the multi-platform logger and the log store. The
        /// Caller attributes fill in file, member and line from the call site, so callers pass only
        /// the message and the level.
        /// </summary>
        private void LogMessage(string message, LogLevel level = LogLevel.Info, [System.Runtime.CompilerServices.CallerFilePath] string file = "", [System.Runtime.CompilerServices.CallerMemberName] string member = "", [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
        {
            _selfLogger?.EntryAdded(new LogEntry(level, file, member, line, message));
            _multiPlatformLogger?.EntryAdded(new LogEntry(level, file, member, line, message));
            LogStoreGateway.Instance().LogMessage(level.ToString() + " - " + message);
        }

        /// <summary>
        /// Does nothing when no scenario is active, so repeated calls from nested failure paths
        /// have no further effect.
        /// </summary>
        void EndScenario()
        {
            if (_currentScenario != null)
            {
                // Logs a single termination message if any action never completed, then stops
                // scanning.
                foreach (var action in _currentScenario.actions)
                {
                    if (!action.done)
                    {
                        LogMessage($"Early termination of menu scenario due to previous failed check", LogLevel.Error);
                        break;
                    }
                }

                // Cleared before the outcome logging and the storage update below, so both run
                // with no scenario active.
                _currentScenario = null;

                if (_checkResult)
                {
                    LogMessage($"All validation checks passed,the menu scenario completed", LogLevel.Debug);
                }
                else
                {
                    LogMessage($"Some validation checks failed,the menu scenario did not complete", LogLevel.Error);
                }

                if (!_checkResult)
                {
                    var crittercismFilter = ComponentHierarchy.Instance.FetchComponent<CrittercismFilter>();
                    if (crittercismFilter != null)
                    {
                        crittercismFilter.LogMenuScenarioCheckFailed();
                    }
                }

                if (localStorageAvailable)
                {
                    SharedObjectId id = new SharedObjectId((int)ClientStorageAndRuleTableReferences.ClientStorageTables.AUTO_RESPONDER, 100);
                    // IsRunnin supplies the stored value when the checks failed.
                    bool status = this.IsRunnin();
                    if (_checkResult)
                    {
                        status = _currentScenario != null && status;
                        RefreshableResolver.Instance.GetData(id, "", (item => false)).SetKeyValue("IsRunning", status);
                    }
                    else
                    {
                        RefreshableResolver.Instance.GetData(id, "", (item => false)).SetKeyValue("IsRunning", status);
                    }
                }

                // Publishing is wrapped so a failing log publish is logged instead of escaping
                // EndScenario.
                try
                {
                    _multiPlatformLogger.PublishFinalLog();
                }
                catch (Exception publishFinalLogException)
                {
                    LogMessage($"TestDebug: Failed to save final log - {publishFinalLogException.Message}: {publishFinalLogException.StackTrace}", LogLevel.Error);
                }
            }
        }

        /// <summary>
        /// Schedules RunAction on the main panel after action.delay milliseconds, so 250 gives a
        /// 0.25 second timer. The action travels as UserData and comes back as the callback's
        /// param.
        /// </summary>
        private void DelayAction(ScenarioAction action)
        { 
            GUI_Layer mainLayer = MenuElements.Instance.GetPanel();
            ProgressTimer timer = mainLayer.AddTimer(action.delay / 1000f, RunAction, false);
            timer.Target = this;
            timer.UserData = action;

            timer.Start();
        }

        /// <summary>
        /// Timer callback that reads the pending action from param, logs which target never
        /// appeared and ends the scenario.
        /// </summary>
        private void ValidatorTimeout(ProgressTimer timer, object param)
        {
            ScenarioAction action = param as ScenarioAction;
            LogMessage($"Timed out waiting for menu object {action.targetName}", LogLevel.Error);
            EndScenario();
        }

        /// <summary>
        /// Matches an incoming bridge event against the head of the action list. A non-repeating
        /// head is removed whether or not it matches. A match marks the action done and schedules
        /// it. On a mismatch the loop tries the next head, ends the scenario when the list empties,
        /// and stops at a repeating head, which stays in place. Example: with [A, B] and event B, A
        /// is removed with a warning, then B is removed, matched and scheduled.
        /// </summary>
        void BridgeEventHandler(IRoutedEventNode sender, BridgeEventArgs args)
        {
            if (String.IsNullOrEmpty(args.EventName))
            {
                LogMessage( $"Bridge event is null", LogLevel.Error);
                return;
            }
            while (_currentScenario != null)
            {
                var action = _currentScenario.actions[0];
                if (action.repeat == false)
                {
                    _currentScenario.actions.RemoveAt(0);
                }
                if (args.EventName.Equals(action.targetName))
                {
                    LogMessage( $"Performing menu scenario action {args.EventName} using bridge", LogLevel.Debug);
                    action.done = true;
                    DelayAction(action);
                    break;
                }
                else
                {
                    LogMessage( $"The bridge event is not as expected: {args.EventName}", LogLevel.Warning);
                    if (_currentScenario.actions.Count == 0)
                    {
                        EndScenario();
                    }
                    else if (action.repeat)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Timer overload: recovers the action passed as param and runs it.
        /// </summary>
        private void RunAction(ProgressTimer timer, object param)
        {
            ScenarioAction action = param as ScenarioAction;
            RunAction(action);
        }

        /// <summary>
        /// Performs one action, then advances the chain. The body is a loop that runs at most once
        /// so that break can jump to the continuation code; it is skipped on the first run or when
        /// direct2d() is false. Afterwards, with allowExit set, the scenario's last action ends the
        /// run. A nextAction then goes to RunChecksAndContinue; otherwise the scenario ends.
        /// </summary>
        private void RunAction(ScenarioAction action)
        {
            // Captured locally because EndScenario clears the field while the action runs.
            var scenario = _currentScenario;
            while (direct2d() && !_firstRun)
            {
                // A missing scenario or target name, or a None type, skips the body, but the chain
                // below still advances.
                if (scenario == null || action.targetName == null || action.type == ScenarioActionType.None)
                {
                    break;
                }

                GUI_Layer mainLayer = MenuElements.Instance.GetPanel();

                UIElement target = mainLayer.FindElementByName(action.targetName);
                // Not a true loop, since each pass breaks or returns. Without a validator it falls
                // back to GetTargetFromGUIFactory. With a validator, index 0 starts a polling
                // timer. An already validated action clears the flag and continues with a null
                // target. Any other case returns without advancing the chain.
                while (!String.IsNullOrEmpty(action.targetName) && target == null && !action.validating)
                {
                    if (String.IsNullOrEmpty(action.validator))
                    {
                        target = GetTargetFromGUIFactory(action.targetName);
                        if (target != null)
                        {
                            action.validated = true;
                            break;
                        }
                    }
                    else if (action.index == 0)
                    {
                        action.validating = true;

                        // Polls every 0.05 seconds, invoking the named command with
                        // validatorParam. A true bool or nonzero int sets validated; any other
                        // result, including other types, re-arms the timer as a loop.
                        var validatorTimer = mainLayer.AddTimer(0.05f, (triggered, argument) =>
                        {
                            Command command = new Command(action.validator);

                            object param = action.validatorParam;

                            var validatorResult = command.Invoke(param);
                            var result = false;
                            if (validatorResult is bool r)
                            {
                                result = r;
                            }
                            else if (validatorResult is int i)
                            {
                                result = i != 0;
                            }

                            if (result)
                            {
                                action.validated = true;
                                return;
                            }

                            triggered.Loop = true;
                            triggered.Start();
                        }, false);
                        validatorTimer.UserData = action;
                        validatorTimer.Start();

                        // Leaves with target still null; the timer's result is read only on a
                        // later RunAction call, through the validated branch.
                        break;
                    }
                    else if (action.validated)
                    {
                        action.validated = false;
                        // this means the description didn't match, but validator passed
                        break;
                    }

                    return;
                }

                IContent viewGUI = GetCurrentMenuAsViewGUI();
                // When the element found has no material, the view's matching display object is
                // resolved through the GUI factory and, if found, replaces the target.
                if (String.IsNullOrEmpty(action.targetName) == false && viewGUI != null && target != null && target.Material == null)
                {
                    DisplayObject target3d = viewGUI.GetTargetDisplayObject(target.Id.Get());
                    if (target3d != null)
                    {
                        UIElement targetContent = GetTargetFromGUIFactory(target3d);
                        if (targetContent != null)
                        {
                            target = targetContent;
                        }
                    }
                    else
                    {
                        LogMessage($"Can't find target3d for {action.targetName}. If this is a spinner with no actual spinner asset set, that is expected", LogLevel.Warning);
                    }
                }

                LogMessage($"Performing menu scenario action: {action.targetName} of type {action.type}", LogLevel.Debug);
                switch (action.type)
                {
                    case ScenarioActionType.Tap:
                        if (target != null)
                        {
                            var args = new FlashPointerEvent(FlashPointerEvent.CLICK);

                            // The localization scan during taps runs only when exits are not
                            // allowed. It checks text fields up to the TextHints cap, then button
                            // labels, skips names that match the ignore list, and fails on text
                            // that starts with UntranslatedPrefix.
                            if (scenario.allowExit == false && check == CheckType.Localization)
                            {
                                if (viewGUI != null)
                                {
                                    IContent viewContent = viewGUI.GetScene().ViewContent();
                                    int size = System.Math.Min(viewContent.GetTextFieldCount(), (int)TextHints.TextForGameMemoryCount);
                                    int i;
                                    for (i = 0; i < size; ++ i)
                                    {
                                        try
                                        {
                                            TextField textField = viewContent.GetTextFieldAt(i);
                                            if (textField != null && scenario.localizationIgnoreList.Any(pattern => pattern.IsMatch(textField.Name)) == false)
                                            {
                                                LocalizedString localizedString = textField.GetLocalizedString();
                                                if (localizedString != null &&  localizedString.Text.StartsWith(LocalizedString.UntranslatedPrefix))
                                                {
                                                    // The prefix is stripped so the log shows the
                                                    // untranslated string as written.
                                                    LogMessage(
                                                        $"There is a string with no localization: \"{localizedString.Text.Substring(LocalizedString.UntranslatedPrefix.Length)}\" in textfield {textField.Name}", LogLevel.Error
                                                        );
                                                    EndScenario();
                                                    // This break leaves only the text field loop; the
                                                    // button scan and the tap still run on the locally
                                                    // captured scenario.
                                                    break;
                                                }
                                            }
                                        }
                                        catch (System.Exception e)
                                        {
                                            LogDebug("[LocalizationDebugComponent] Exception caught: " + e.Message + " stack: " +
                                                     e.StackTrace);
                                        }
                                    }

                                    for (i = 0; i < viewContent.GetButtonCount(); i++)
                                    {
                                        try
                                        {
                                            SimpleButton button = viewContent.GetButtonAt(i) as SimpleButton;
                                            if (button != null)
                                            {
                                                TextField textField = button.GetTextField();
                                                if (textField != null)
                                                {
                                                    if (scenario.localizationIgnoreList.Any(pattern => pattern.IsMatch(textField.Name)))
                                                    {
                                                        continue;
                                                    }
                                                    LocalizedString localizedString = textField.GetLocalizedString();
                                                    if (localizedString != null && localizedString.Text.StartsWith(LocalizedString.UntranslatedPrefix))
                                                    {
                                                        LogMessage(
                                                            $"There is a string with no localization: \"{localizedString.Text.Substring(LocalizedString.UntranslatedPrefix.Length)}\" in textfield \"{textField.Name}\" on button \"{button.Name}\"", LogLevel.Error
                                                        );
                                                        EndScenario();
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        catch (System.Exception e)
                                        {
                                            LogMessage($"Exception caught while checking for untranslated strings. Exception is: {e.Message} \r\n and stack {e.StackTrace}", LogLevel.Error);
                                        }
                                    }
                                }
                            }

                            // The size check is skipped when the tapped target's name matches the
                            // size ignore list.
                            if (check == CheckType.Size && scenario.sizeIgnoreList.Any(pattern => pattern.IsMatch(target.Name)) == false)
                            {
                                if (viewGUI != null)
                                {
                                    IContent viewContent = viewGUI.GetScene().ViewContent();
                                    MovieClip backgroundClip = viewContent.GetMovieClipAt(0);
                                    // If the first movie clip's global x is below 247, the check
                                    // fails, and this break leaves the Tap case before the click
                                    // is sent.
                                    if (backgroundClip != null && backgroundClip.localToGlobal.x < 247)
                                    {
                                        LogMessage("TestDebug: Background is off-screen properly, will be cropped from view in S2 (all X beneath 247)", LogLevel.Error);
                                        EndScenario();
                                        break;
                                    }

                                    int i;
                                    for (i = 0; i < viewContent.GetTextFieldCount(); ++ i)
                                    {
                                        TextField textField = viewContent.GetTextFieldAt(i);
                                        if (textField.Visible == false)
                                        {
                                            continue;
                                        }

                                        if (scenario.sizeIgnoreList.Any(pattern => pattern.IsMatch(target.Name)))
                                        {
                                            continue;
                                        }

                                        // Overflow heuristic: text with no separator characters
                                        // whose rendered width is below the field width but above
                                        // 75% of it is suspect. For example, 80 of 100 is flagged
                                        // and 70 of 100 is not. Formats under 12, or at least
                                        // minimumFontSize when that is set, are excused.
                                        if (textField.DisplayText.IndexOfAny(DisplayTextManager.SeparatorChars) < 0 && textField.GetDisplayWidth() < textField.Width && textField.GetDisplayWidth() > textField.Width * 0.75f)
                                        {
                                            // When the HTML text sets font-size, the style sheet's
                                            // "p" format is used; otherwise the field's own
                                            // format.
                                            TextFormat format = textField.HTMLText != null && textField.HTMLText.Contains("font-size=") ? textField.StyleSheet.GetStyle("p").TextFormat : textField.GetTextFormat();

                                            if (format.Size < 12)
                                            {
                                                //quite possibly a substitution in a small font - ignore
                                                continue;
                                            }

                                            if (scenario.minimumFontSize > 0 && format.Size >= scenario.minimumFontSize)
                                            {
                                                continue;
                                            }

                                            LogMessage($"There is a text overflow issue with {textField.Name}. Stopping scenario", LogLevel.Error);
                                            EndScenario();
                                            break;
                                        }
                                    }

                                    for (i = 0; i < viewContent.GetButtonCount(); i++)
                                    {
                                        var button = viewContent.GetButtonAt(i) as SimpleButton;
                                        if (button != null)
                                        {
                                            TextField textField = button.GetTextField();
                                            if (textField != null && textField.Visible)
                                            {
                                                LogMessage(textField.Name);
                                                if (textField.DisplayText.IndexOfAny(DisplayTextManager.SeparatorChars) < 0 && textField.GetDisplayWidth() < textField.Width && textField.GetDisplayWidth() > textField.Width * 0.75f)
                                                {
                                                    TextFormat format = textField.HTMLText != null &&  textField.HTMLText.Contains("font-size=") ? textField.StyleSheet.GetStyle("p").TextFormat : textField.GetTextFormat();
                                                    if (format.Size < 12)
                                                    {
                                                        //quite possibly a substitution in a small font - ignore
                                                        continue;
                                                    }
                                                    if (scenario.minimumFontSize > 0 && format.Size >= scenario.minimumFontSize)
                                                    {
                                                        continue;
                                                    }

                                                    LogMessage($"There is a text overflow issue with {textField.Name}. Stopping scenario", LogLevel.Error);
                                                    EndScenario();
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // The click goes to the target. If its first child is a simple button,
                            // a low-priority listener on a fresh EventTarget forwards mouse-up to
                            // the button's receiver, and a left mouse-up is signalled at 0,0.
                            target.SendEvent(args);
                            UIElement firstChildElement = target.GetChildCount() > 0 ? target.GetChild(0) : null;
                            if (firstChildElement != null)
                            {
                                if (firstChildElement.FlashObject is SimpleButton simpleButton)
                                {
                                    var previousEventTarget = simpleButton.gameObject.GetComponent<EventTarget>();
                                    if (previousEventTarget != null)
                                    {
                                        // Any existing EventTarget is removed first, so repeated
                                        // taps leave only one such component.
                                        simpleButton.gameObject.RemoveComponent(previousEventTarget);
                                    }

                                    EventTarget eventExecutioner = simpleButton.gameObject.AddComponent<EventTarget>();
                                    eventExecutioner.HasListeners = true;
                                    PrioritizedMouseEventListener listener = new PrioritizedMouseEventListener()
                                    {
                                        MouseUpEvent = (sender, param) =>
                                        {
                                            simpleButton.MouseEventReceiver.OnMouseUpPerformed(sender, param);
                                        },
                                        Priority = MouseEventPriority.LOW
                                    };
                                    eventExecutioner.AddPriorityEventListener(args.Type, listener);

                                    SignalMouseUp releaseEvent = new SignalMouseUp(SignalMouseUp.MouseButton.Left, simpleButton.MouseEventReceiver, null, null, eventExecutioner);
                                    releaseEvent.invoke(new PointerEventInfo()
                                    {
                                        x = 0.0f,
                                        y = 0.0f
                                    });
                                }
                            }
                        }
                        else
                        {
                            // The failure text is appended to targetName itself, so the action's
                            // name changes after a failure.
                            action.targetName += $" failed. Could not find menu object [{action.targetName}].";
                            LogMessage(action.targetName, LogLevel.Error);
                            EndScenario();
                        }

                        break;
                    case ScenarioActionType.RaiseBridgeEvent:
                        // A bridge event is sent by name to the panel scene's view content and
                        // needs no target lookup.
                        MenuElements.Instance.GetPanelScene().ViewContent().SendToScene(action.targetName);
                        break;
                    case ScenarioActionType.SelectNextListItem:
                        {
                            // A missing target is reported below as a list object that was not found.
                            var dropDownComp = target?.FlashMovieClip.GetComponent<DropDownListComponent>();
                            // A drop-down takes precedence: it pans forward one column and the
                            // case ends.
                            if (dropDownComp != null)
                            {
                                LogMessage("Selecting next element in dropdown list");
                                dropDownComp.HandlePanColumn(+1);
                                break;
                            }

                            EasyList easyList = target?.FlashMovieClip as EasyList;
                            if (easyList != null)
                            {
                                LogMessage("Selecting element in list");
                                //need to stop where the user can read the completion message
                                if (easyList.SelectedIndex + 1 >= easyList.Count)
                                {
                                    EndScenario();
                                }
                                else
                                {
                                    easyList.SelectedIndex = easyList.SelectedIndex + 1;
                                    // Scroll position is the new index minus indexRange.min, which
                                    // defaults to 0; index 6 with min 2 scrolls to position 4 over
                                    // 0.1.
                                    easyList.ScrollToListPosition(easyList.SelectedIndex - action.indexRange.min.GetValueOrDefault(), 0.1f);
                                }
                            }
                            else
                            {
                                LogMessage($"Could not find {action.targetName} list object. It is an unexpected type, or not found", LogLevel.Error);
                                EndScenario();
                            }
                        }
                        break;
                    case ScenarioActionType.EndScenario:
                        EndScenario();
                        break;
                }

                IContent viewContent2 = MenuElements.Instance.GetPanelScene().ViewContent();
                // After each action, a FlashViewGUI panel rereads its PropertiesSection from the
                // root movie clip.
                if (MenuElements.Instance.GetPanelScene().ViewContent() is FlashViewGUI)
                {
                    viewContent2.ReadPropertiesSection(viewContent2.GetRootMovieClip(), "PropertiesSection");
                }
                
                // Unconditional break, so the loop body runs at most once.
                break;
            }
            
            if (scenario != null && scenario.allowExit && _firstRun == false)
            {
                var last = scenario.actions.LastOrDefault();
                if (last == action)
                {
                    EndScenario();
                }
            }

            // Cleared only here, so the very first RunAction does nothing but advance to
            // nextAction.
            _firstRun = false;

            //NOTE: this is a continuation of the sequence of actions until we are done or failed,
            //      so we need to allow it to work even if something isn't right with the script
            if (action.nextAction != null)
            {
                // LogHierarchy walks the display tree when the active check type is enabled on
                // this action.
                if (check == CheckType.Localization && action.checkLocalization)
                {
                    LogHierarchy();
                }
                else if (check == CheckType.Size && action.checkSize)
                {
                    LogHierarchy();
                }

                RunChecksAndContinue(action.nextAction);
            }
            else
            {
                //NOTE: we don't bother with old actions not cleaned up
                if (scenario != null && scenario.actions.Contains(action) == false)
                {
                    // An action that is no longer in the list, for example one removed by
                    // BridgeEventHandler, is marked done before the run ends.
                    action.done = true;
                }
                EndScenario();
            }
        }

        /// <summary>
        /// Checks the current view before the next action runs. On success it schedules the action
        /// through DelayAction. On failure it trims the list back to a repeating action and ends
        /// the scenario. Failures here set checkResult rather than ending at once, so every scan
        /// still finishes its loop. The localization scan runs whenever check is Localization,
        /// whatever the action's checkLocalization flag says.
        /// </summary>
        private void RunChecksAndContinue(ScenarioAction action)
        {
            var scenario = _currentScenario;
            if (scenario == null)
            {
                return;
            }
            
            bool checkResult = true;

            IContent viewGUI = GetCurrentMenuAsViewGUI();
            if (check == CheckType.Size && action.checkSize)
            {
                if (viewGUI != null)
                {
                    IContent viewContent = viewGUI.GetScene().ViewContent();
                    int i;
                    for (i = 0; i < viewContent.GetTextFieldCount(); ++i)
                    {
                        TextField textField = viewContent.GetTextFieldAt(i);
                        if (textField.Visible == false)
                        {
                            continue;
                        }

                        // Here the size ignore list is matched against the displayed text rather
                        // than the field name.
                        if (scenario.sizeIgnoreList.Any(pattern => pattern.IsMatch(textField.DisplayText)))
                        {
                            continue;
                        }

                        if (textField.DisplayText.IndexOfAny(DisplayTextManager.SeparatorChars) < 0 && textField.GetDisplayWidth() < textField.Width && textField.GetDisplayWidth() > textField.Width * 0.75f)
                        {
                            TextFormat format = textField.HTMLText != null && textField.HTMLText.Contains("font-size=") ? textField.StyleSheet.GetStyle("p").TextFormat : textField.GetTextFormat();

                            if (format.Size < 12)
                            {
                                //quite possibly a substitution in a small font - ignore
                                continue;
                            }

                            if (scenario.minimumFontSize > 0 && format.Size >= scenario.minimumFontSize)
                            {
                                continue;
                            }

                            LogMessage($"There is a text overflow issue with {textField.Name}. Stopping scenario", LogLevel.Error);
                            checkResult = false;
                            // Stops scanning text fields, but the button scan below still runs.
                            break;
                        }
                    }

                    for (i = 0; i < viewContent.GetButtonCount(); i++)
                    {
                        var button = viewContent.GetButtonAt(i) as SimpleButton;
                        if (button != null)
                        {
                            TextField textField = button.GetTextField();
                            if (textField != null && textField.Visible)
                            {
                                if (textField.DisplayText.IndexOfAny(DisplayTextManager.SeparatorChars) < 0 && textField.GetDisplayWidth() < textField.Width && textField.GetDisplayWidth() > textField.Width * 0.75f)
                                {
                                    TextFormat format = textField.HTMLText != null && textField.HTMLText.Contains("font-size=") ? textField.StyleSheet.GetStyle("p").TextFormat : textField.GetTextFormat();
                                    if (format.Size < 12)
                                    {
                                        //quite possibly a substitution in a small font - ignore
                                        continue;
                                    }
                                    if (scenario.minimumFontSize > 0 && format.Size >= scenario.minimumFontSize)
                                    {
                                        continue;
                                    }

                                    LogMessage($"There is a text overflow issue with {textField.Name}. Stopping scenario", LogLevel.Error);
                                    checkResult = false;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // LOCALIZATION 
            if (check == CheckType.Localization)
            {
                if (viewGUI != null)
                {
                    IContent viewContent = viewGUI.GetScene().ViewContent();
                    int size = System.Math.Min(viewContent.GetTextFieldCount(), (int)TextHints.TextForGameMemoryCount);
                    int i;
                    for (i = 0; i < size; ++i)
                    {
                        try
                        {
                            TextField textField = viewContent.GetTextFieldAt(i);
                            if (textField != null && scenario.localizationIgnoreList.Any(pattern => pattern.IsMatch(textField.Name)) == false)
                            {
                                LocalizedString localizedString = textField.GetLocalizedString();
                                if (localizedString != null && localizedString.Text.StartsWith(LocalizedString.UntranslatedPrefix))
                                {
                                    LogMessage(
                                        $"There is a string with no localization: \"{localizedString.Text.Substring(LocalizedString.UntranslatedPrefix.Length)}\" in textfield {textField.Name}", LogLevel.Error
                                        );
                                    checkResult = false;
                                    break;
                                }
                            }
                        }
                        catch (System.Exception e)
                        {
                            LogDebug("[LocalizationDebugComponent] Exception caught: " + e.Message + " stack: " +
                                     e.StackTrace);
                        }
                    }

                    for (i = 0; i < viewContent.GetButtonCount(); i++)
                    {
                        try
                        {
                            var button = viewContent.GetButtonAt(i) as SimpleButton;
                            if (button != null)
                            {
                                TextField textField = button.GetTextField();
                                if (textField != null)
                                {
                                    if (scenario.localizationIgnoreList.Any(pattern => pattern.IsMatch(textField.Name)))
                                    {
                                        continue;
                                    }
                                    LocalizedString localizedString = textField.GetLocalizedString();
                                    if (localizedString != null && localizedString.Text.StartsWith(LocalizedString.UntranslatedPrefix))
                                    {
                                        LogMessage(
                                            $"There is a string with no localization: \"{localizedString.Text.Substring(LocalizedString.UntranslatedPrefix.Length)}\" in textfield \"{textField.Name}\" on button \"{button.Name}\"", LogLevel.Error
                                        );
                                        checkResult = false;
                                        break;
                                    }
                                }
                            }
                        }
                        catch (System.Exception e)
                        {
                            LogMessage($"Exception caught while checking for untranslated strings. Exception is: {e.Message} \r\n and stack {e.StackTrace}", LogLevel.Error);
                        }
                    }
                }
            }

            if (checkResult)
            {
                DelayAction(action);
                return;
            }

            if (action.repeat)
            {
                // A failing repeating action drops every action after it, so [A, R, B, C] with R
                // failing becomes [A, R].
                while (_currentScenario.actions.Last() != action)
                {
                    _currentScenario.actions.RemoveAt(_currentScenario.actions.Count - 1);
                }
            }

            EndScenario();
        }

        /// <summary>
        /// Recursively walks the display tree from the root, adding two spaces to the prefix per
        /// level. For Localization it reports text that starts with the untranslated prefix. For
        /// Size it sends playing tweens on clips whose global x is below 247 to their end. Other
        /// check values only recurse.
        /// </summary>
        private void LogHierarchy(DisplayObjectContainer container = null, string prefix = "")
        {
            if (container == null)
            {
                container = GetRootContainer();
            }

            int childCount = container.GetNumChildren();
            for (uint i = 0; i < childCount; i++)
            {
                DisplayObject child = container.GetChildAt(i);
                switch (check)
                {
                    case CheckType.Localization:
                        var textField = child as TextField;
                        if (textField != null)
                        {
                            var str = textField.Text;
                            if (str != null && str.StartsWith(LocalizedString.UntranslatedPrefix))
                            {
                                LogMessage(prefix + "Localization issue: hardcoded text " + str, LogLevel.Error);
                            }
                        }
                        break;
                    case CheckType.Size:
                        var movieClip = child as MovieClip;
                        if (movieClip != null)
                        {
                            if (movieClip.localToGlobal.x < 247)
                            {
                                Tween tween = Tween.GetTweens(movieClip);
                                if (tween.isPlaying())
                                {
                                    tween.goToEnd();
                                }
                            }
                        }
                        break;
                }

                var movieClipContent = child as DisplayObjectContainer;
                // Only containers that have children are descended into.
                if (movieClipContent != null && movieClipContent.GetNumChildren() > 0)
                {
                    LogHierarchy(movieClipContent, prefix + "  ");
                }
            }
        }
    }
}
