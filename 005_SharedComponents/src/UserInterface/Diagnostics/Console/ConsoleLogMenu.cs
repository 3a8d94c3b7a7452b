/*
 * Menu named "ConsoleLogger" that shows log text in a ConsoleViewer. The constructor registers a
 * key listener: on escape or back it detaches consoleViewer.setTextLog from logger and steps back
 * if the current menu is a ConsoleLogMenu. SetLanguage copies consoleLogger's ToString text into
 * the viewer. Resize forwards sizes to the viewer. Dispose detaches setTextLog from consoleLogger
 * and logger once preloaders have finished. Both public fields must be assigned from outside
 * before any of these paths do anything.
 */
using Ixtarex.Casper.Input;
using Ixtarex.Casper.Navigation;
using Ixtarex.Engine;
using System;

namespace SharedComponents.UserInterface.Diagnostics.Console
{
    public class ConsoleLogMenu : Menu
    {
        public ConsoleViewer consoleViewer;
        public ILoggerPlus consoleLogger;

        public ConsoleLogMenu()
            : base("ConsoleLogger", false)
        {
            Input.RegisterKeyListener(Input.instance.rootChecker
                , delegate (string key, ref Input.e_TouchEventType type)
                {
                    // Only key-up and key-press events are handled; any other event type passes
                    // straight through.
                    if (type != Input.e_TouchEventType.ETET_KeyUp
                    && type != Input.e_TouchEventType.ETET_KeyPress)
                    {
                        return false;
                    }

                    if ((key == "escape" || key == "back")
                        && consoleViewer != null)
                    {
                        logger.RemoveLogTarget(consoleViewer.setTextLog);
                        MenuStack menu = MenuStack.instance;
                        if (menu != null)
                        {
                            ConsoleLogMenu t = menu.CurrentMenu as ConsoleLogMenu;
                            if (t != null)
                            {
                                t.back();
                            }
                        }
                    }

                    // Returning false in every case leaves the key unconsumed, so other listeners
                    // still receive escape and back.
                    return false;
                });
        }

        public override void SetLanguage()
        {
            if (consoleViewer != null)
            {
                consoleViewer.text = consoleLogger.ToString();
                // Resets isTextAdded to false after the full text has been reassigned.
                consoleViewer.isTextAdded = false;
            }

            base.SetLanguage();
        }

        public override void Dispose()
        {
            // Detaching is skipped until Loader reports its preloaders finished, but base.Dispose
            // runs in either case.
            if (Loader.instance.PreloadersFinished)
            {
                if (consoleLogger != null && consoleViewer != null)
                {
                    consoleLogger.RemoveLogTarget(consoleViewer.setTextLog);
                }

                if (consoleViewer != null)
                {
                    logger.RemoveLogTarget(consoleViewer.setTextLog);
                }
            }
            base.Dispose();
        }

        protected override void Resize(float width, float height,
            float widthDifference, float heightDifference)
        {
            if (consoleViewer != null)
            {
                consoleViewer.Resize((int)width, (int)height, widthDifference, heightDifference);
            }
        }

        private void CheckMenuStack()
        {
            if (consoleViewer != null)
            {
                consoleViewer.ToggleVisibility();
            }
        }
    }
}
