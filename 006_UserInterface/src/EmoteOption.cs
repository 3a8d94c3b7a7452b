/*
 * One option in the emote grid: ChooseEmote stops its animation and raises EmoteSelected with the
 * emote and database stored by SetData, which EmotesOptions subscribes to. Dispose detaches
 * ChooseEmote from an EmoteEmpty label before the base disposal.
 */
using DB;
using Ixtarex.Engine.UI.Flash.Display;
using static UserInterface.GameBridgeComponent;

namespace UserInterface
{
    namespace HUD
    {
        namespace Emotes
        {
            public class EmoteOption : EmoteBase
            {
                #region Events

                public event EmoteSelectionDelegate EmoteSelected;
                /// <summary>
                /// Raises the event only when a handler is attached.
                /// </summary>
                public void EmoteSelection(DB.Emotes emote, Database db)
                {
                    if (EmoteSelected != null) EmoteSelected(emote, db);
                }
                #endregion

                public EmoteOption()
                {


                }
                public override void Dispose()
                {
                    if(label is EmoteEmpty)
                    {
                        (label as EmoteEmpty).OnOptionSelect -= ChooseEmote;
                    }
                    base.Dispose();
                }

                /// <summary>
                /// Called by EmotesOptions.Select for the option under the cursor.
                /// </summary>
                public void ChooseEmote()
                {
                    Stop();
                    EmoteSelection(emoteType, db);
                }

                /// <summary>
                /// EmotesOptions puts this method's name in each option's touchTapFunctionName, so
                /// the name must stay in step with that string.
                /// </summary>
                private void EmoteOption_TouchTap(object sender, TouchEventArgs touchEvent)
                {

                }
            }

        }
    }
}
