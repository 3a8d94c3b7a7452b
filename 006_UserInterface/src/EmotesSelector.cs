/*
 * Joins the emote button and the options grid. Tapping the button toggles the grid, chosen emotes
 * bubble up through EmoteSelected, and the Select and direction calls pass to the grid. Three
 * flags gate the button: allowEnabled is cleared by CloseAndDisable and restored by SetEnabled or
 * AllowAnotherEmote, shouldBeEnabled decides whether it is shown, and enabled whether it is
 * active. Every Close overload ends in an instant close of the grid.
 */
using DB;
using Ixtarex.Casper.Asset;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.Scenes;
using System;
using System.Linq;
using UserInterface.HUD;
using Ixtarex.Casper.Utility;
using static UserInterface.GameBridgeComponent;

namespace UserInterface
{
    namespace HUD
    {
        namespace Emotes
        {
            public class EmotesSelector : MovieClip
            {
                public EmotesButton emotesButton;
                public EmotesOptions emotesOptions;


                private bool enabled = false;

                private bool allowEnabled = false; // gets disabled after using an emote because it is overriden by inplay

                private bool shouldBeEnabled = false;

                public bool IsOpen { get; }

                #region Events
                public event EmoteSelectionDelegate EmoteSelected;
                public void EmoteSelection(DB.Emotes emote, Database db)
                {
                    if (EmoteSelected != null) EmoteSelected(emote, db);
                }
                #endregion

                public override void Dispose()
                {
                    RemoveListeners();
                    emotesOptions.Dispose();

                    base.Dispose();
                }

                /// <summary>
                /// After CloseAndDisable, SetEnabled(true, false) leaves allowEnabled false, so the
                /// button stays hidden; SetEnabled(true) allows it again and shows it.
                /// </summary>
                public void SetEnabled(bool shouldBe, bool emotesEnabled = true) // this takes care of no longer showing the button;
                {
                    shouldBeEnabled = shouldBe;
                    if (emotesEnabled)
                        allowEnabled = true;

                    if (allowEnabled == false)
                        shouldBeEnabled = false;

                    emotesButton.Show(shouldBeEnabled);
                    // Deactivates the button only when it was active and is now to be hidden.
                    if (enabled && !shouldBeEnabled)
                        emotesButton.SetEnabled(shouldBeEnabled);
                }

                public void CheckForEnabled(bool emotesEnabled)
                {
                    if (allowEnabled && shouldBeEnabled)
                        Enable(emotesEnabled);
                }

                /// <summary>
                /// Records the request, but applies it to the button only while it should be shown.
                /// </summary>
                public void Enable(bool enable) // this takes care if the emote button is enabled
                {
                    enabled = enable;

                    if (shouldBeEnabled)
                        emotesButton.SetEnabled(enabled);
                }

                public void Select()
                {
                    emotesOptions.Select();
                }

                #region Buttons
                /// <summary>
                /// Closes the grid instantly, deactivates the button and stops SetEnabled from
                /// showing it until emotes are allowed again.
                /// </summary>
                public void CloseAndDisable()
                {
                    Close();
                    Enable(false);
                    allowEnabled = false;
                }

                public void Close(Pitche pitche, bool isUserTriggered)
                {
                    Close();
                }

                /// <summary>
                /// Finds the first pitch type whose CorrespondingBatTypes contains batType; the
                /// overload it calls ignores both arguments.
                /// </summary>
                public void Close(GameBridgeComponent.BatType batType)
                {
                    Close(Pitche.Types.FirstOrDefault(pitche => pitche.CorrespondingBatTypes.Contains(batType)), false);
                }

                public void Close(float position)
                {
                    Close();
                }

                public void Close()
                {
                    emotesOptions.Close(true);
                }

                public void PressLeft()
                {
                    emotesOptions.PressLeft();
                }

                public void PressRight()
                {
                    emotesOptions.PressRight();
                }

                public void PressUp()
                {
                    emotesOptions.PressUp();
                }

                public void PressDown()
                {
                    emotesOptions.PressDown();
                }

                public void Toggle()
                {
                    emotesOptions.ToogleStatus();
                }


                /// <summary>
                /// Add and remove must pair up, or the button and grid handlers get attached twice.
                /// </summary>
                public void AddListeners()
                {
                    emotesButton.TouchTap += EmotesButton_TouchTap;
                    emotesOptions.EmoteSelected += EmoteSelection;
                }

                public void RemoveListeners()
                {
                    emotesButton.TouchTap -= EmotesButton_TouchTap;
                    emotesOptions.EmoteSelected -= EmoteSelection;
                }

                /// <summary>
                /// Timer callback that lifts the block set by CloseAndDisable.
                /// </summary>
                private void AllowAnotherEmote(ProgressTimer timer, object param)
                {
                    allowEnabled = true;
                }

                private void EmotesButton_TouchTap(object sender = null, TouchEventArgs touchEvent = null)
                {
                    emotesOptions.ToogleStatus();
                }
                #endregion
            }
        }
    }
}
