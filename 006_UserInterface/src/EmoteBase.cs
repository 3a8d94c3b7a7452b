/*
 * Base for emote clips. SetData moves the timeline to the emote's frame and remembers the emote
 * and its database. The Selected setter shows or hides the highlight child and lifts the clip
 * above its siblings, so the highlight is drawn on top.
 */
using Ixtarex.Casper.Asset;
using DB;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface
{
    namespace HUD
    {
        namespace Emotes
        {

            public partial class EmoteBase : MovieClip
            {
                /// <summary>
                /// Child clips from the timeline; SetData and Selected check only selected for
                /// null.
                /// </summary>
                public MovieClip avatar;
                public MovieClip label;
                public MovieClip selected;

                /// <summary>
                /// Set by SetData; EmoteOption passes it on when the option is chosen.
                /// </summary>
                protected DB.Emotes emoteType;

                /// <summary>
                /// Last value given to Selected, stored even when there is no highlight child, so
                /// assigning the same value again does nothing.
                /// </summary>
                private bool _selected = false;
                
                public EmoteBase()
                {
                    
                }

                public void SetData(Database db, DB.Emotes emote)
                {
                    // The frame number is emote.Id, so the timeline needs a frame for each emote
                    // id.
                    this.gotoAndStop(emote.Id);

                    if (selected != null)
                        selected.SetVisible( false);

                    this.db = db;
                    this.emoteType = emote;
                }

                public bool Selected
                {
                    set
                    {
                        if (selected != null)
                        {
                            if(_selected != value)
                            {
                                if (value == true)
                                {
                                    selected.Play();
                                    selected.SetVisible( true);
                                    MovieClip temp = this;
                                    // Climbs the parent chain, swapping each clip with its
                                    // parent's top child so the whole branch draws last; with 5
                                    // children at index 2, indices 2 and 4 swap. It stops at the
                                    // first level already on top or at a parent that is not a
                                    // MovieClip.
                                    while (temp != null && temp.parent != null)
                                    {
                                        int index = temp.parent.getChildIndex(temp);
                                        int top = temp.parent.numChildren - 1;
                                        temp = temp.parent as MovieClip;
                                        if (temp == null)
                                            break;

                                        if (index != top)
                                        {
                                            temp.swapChildrenAt(index, top);
                                            continue;
                                        }
                                      

                                        break;
                                    }
                                }
                                else
                                {
                                    selected.Stop();
                                    selected.SetVisible( false);
                                }
                            }
                        }
                        _selected = value;
                    }
                }
            }

        }
    }
}
