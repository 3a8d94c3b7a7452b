using System.Collections.Generic;
using DB;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.HUD.Emotes
{
    partial class EmotesOptions
    {
        /// <summary>The arrangements of the options: a frame of the clip each (named as the value), placing as
        /// many slots as the count in its name. The Axb ones place the same slots bottom to top.</summary>
        private enum Layout
        {
            Layout0,
            Layout1,
            Layout2,
            Layout3,
            Layout4,
            Layout5,
            Layout6,
            Layout6Axb,
            Layout7,
            Layout8,
            Layout8Axb,
        }

        private IEnumerable<EmoteOption> Slots
        {
            get
            {
                return new[] { emoteOption1, emoteOption2, emoteOption3, emoteOption4, emoteOption5, emoteOption6, emoteOption7, emoteOption8 };
            }
        }

        /// <summary>Hangs each option's tap on its tap function.</summary>
        private void AddListeners()
        {
            foreach (EmoteOption option in Slots)
                option?.AddListeners();
        }

        private void RemoveListeners()
        {
            foreach (EmoteOption option in Slots)
                option?.RemoveListeners();
        }

        /// <summary>An option chose its emote: the options close and pass the choice on.</summary>
        private void list_EmoteSelected(DB.Emotes emote, Database db)
        {
            Close();
            EmoteSelection(emote, db);
        }

        /// <summary>Shows the layout's frame and gives its slots, in order, the emotes; each slot's label (an
        /// EmoteEmpty: one is given to a slot whose label is none, as with placeholder art) chooses the slot's emote
        /// when tapped. The slots used make the options list.</summary>
        private void SetLayout(Database db, List<DB.Emotes> emotes, Layout layout)
        {
            gotoAndStop(layout.ToString());
            using (IEnumerator<EmoteOption> slots = Slots.GetEnumerator())
            {
                foreach (DB.Emotes emote in emotes)
                {
                    if (!slots.MoveNext())
                        break;
                    EmoteOption option = slots.Current;
                    option.SetData(db, emote);
                    if (!(option.label is EmoteEmpty))
                        option.label = new EmoteEmpty();
                    var empty = (EmoteEmpty)option.label;
                    empty.OnOptionSelect -= option.ChooseEmote;
                    empty.OnOptionSelect += option.ChooseEmote;
                    emoteOptionsList.Add(option);
                }
            }
        }

        private void DisposeList(List<EmoteOption> options)
        {
            if (options == null)
                return;
            foreach (EmoteOption option in options)
                option.Dispose();
            options.Clear();
        }

        /// <summary>Takes the child off the options (at once, with nothing played).</summary>
        private void RemoveChildNoFlash(MovieClip child)
        {
            if (child.Parent == this)
                RemoveChild(child);
        }

        /// <summary>The clip lets go of the finger it follows, if any.</summary>
        private void CancelTouch(MovieClip movie)
        {
            movie.EndDragDrop();
        }
    }
}
