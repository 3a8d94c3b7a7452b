/*
 * Shows HUD messages one at a time from a first-in, first-out queue. ShowMessage appends an entry
 * and calls ShowNextMessage, which returns while a message is on screen; otherwise it builds a
 * message for the oldest entry, adds it under this clip, fills it, shows it and removes the entry.
 * Each shown message's FINISHED event calls ShowNextMessage again, which frees the display and
 * starts the next entry.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Aspects.Handlers;
using Ixtarex.Engine.UI.Flash.Display;
using Game;
using MessageData = UserInterface.BridgeTypes.MessageData;

namespace UserInterface.HUD.Messages
{
    public partial class MessagesDisplay : MovieClip, IFastAccess
    {
        /// <summary>
        /// Pending entries in arrival order; the head is shown next.
        /// </summary>
        private readonly List<MessageData> _queue;
        private Message _currentMessage;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MessagesDisplay()
        {
            this._queue = new List<MessageData>();
            this._currentMessage = null;
            // The display itself takes no touches.
            this.touchable = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowMessage(MessageData messageData)
        {
            // add message to queue
            this._queue.Add(messageData);

            // try to display it 
            this.ShowNextMessage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            // Drops only pending entries; a message already on screen keeps running and, when it
            // finishes, finds the queue empty.
            this._queue.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowNextMessage(MessageBase sender = null)
        {
            // a finished message frees the display for the next one
            if (sender != null)
                this._currentMessage = null;

            // if another message is being displayed, stop here
            if (this._currentMessage != null)
                return;

            // if there is no message left on queue, stop here
            foreach (MessageData messageData in this._queue)
            {
                // The loop only ever handles the first entry. Help tips use the Tip1 and Analysis2
                // pair. Other types use QuickOut for both quick-out types and Movement otherwise,
                // paired with BuntAnalysis for TypeBatBunt and Analysis1 for the rest.
                if (messageData.Type != MessageData.TypeHelpTip)
                {
                    string movementName;
                    switch (messageData.Type)
                    {
                        case MessageData.TypeQuickOut:
                        case MessageData.TypeQuickOutNotThrown:
                            movementName = "QuickOut";
                            break;
                        default:
                            movementName = "Movement";
                            break;
                    }

                    this._currentMessage = Message.Generate(movementName, messageData.Type == MessageData.TypeBatBunt ? "BuntAnalysis" : "Analysis1");
                }
                else
                {
                    this._currentMessage = Message.Generate("Tip1", "Analysis2");
                }

                // Subscribing before Show means that even a FINISHED raised during Show reaches
                // ShowNextMessage.
                this._currentMessage.AddEventListener(MessageBase.EventType.FINISHED, ShowNextMessage);
                this.gameObject.gameObject.AddChild(this._currentMessage.gameObject);
                this._currentMessage.Data = messageData;
                this._currentMessage.Show();
                // Removing the entry mid-enumeration works because return follows immediately; a
                // further loop step would make the List enumerator throw
                // InvalidOperationException.
                this._queue.Remove(messageData);
                return;
            }
        }
        #region IFastAccess Related
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
        #endregion
    }
}
