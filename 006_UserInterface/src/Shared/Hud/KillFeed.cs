/*
 * Kill feed that shows up to four messages in a stack, using a fixed pool of KillMessage objects.
 * _messages holds the hidden messages ready for use and _visibleMessages holds the ones on screen,
 * oldest first, and each message moves between the two lists. A new message slides up and fades
 * into the next row. The oldest one waits, slides off the top, and hands the timer on to the next
 * one, whose row shift runs through RemoveFirstMessage.
 */
namespace UserInterface.Shared.Hud
{
    using System.Collections.Generic;
    using Ixtarex.Casper;
    using Ixtarex.Casper.Animation;
    using Ixtarex.Engine.UI.Flash.Display;

    public class KillFeed : MovieClip
    {
        private const uint MaxMessages = 4;

        private readonly List<KillMessage> _messages;
        
        private readonly List<KillMessage> _visibleMessages;

        /// <summary>
        /// Y of the first row and also the gap between rows. Row i sits at _offset + (_offset +
        /// height) * i.
        /// </summary>
        private readonly float _offset;

        public KillFeed()
        {
            _messages = new List<KillMessage>();
            _visibleMessages = new List<KillMessage>();

            MouseEnabled = MouseChildren = false;

            // Adopts an existing first child as a pooled message and takes its Y as the row
            // offset. Without one, the offset stays 0.
            var first = GetChildAt(0) as KillMessage;
            if (first != null)
            {
                _messages.Add(first);
                first.Visible = false;

                _offset = first.Y;
            }

            // Fills the pool up to MaxMessages, so no more messages are created after
            // construction.
            while (_messages.Count < MaxMessages)
            {
                var newone = new KillMessage();
                newone.Visible = false;

                AddChild(newone);
                _messages.Add(newone);
            }
        }

        public void ShowMessage(string victim, string killer, string weaponId)
        {
            var newMessage = ReadyNextMessage();
            newMessage.Setup(victim, killer, weaponId);
        }

        private KillMessage ReadyNextMessage()
        {
            // With every row shown, the oldest message is dropped first, which returns it to the
            // pool.
            if (_visibleMessages.Count == MaxMessages)
            {
                RemoveFirstMessage();
            }

            var first = _messages[0];
            _messages.RemoveAt(0);

            _visibleMessages.Add(first);

            first.Alpha = 0;
            first.Visible = true;
            // Starts two rows below its target. Example: offset 5, height 20, third visible
            // message: it starts at 5 + 25 * 4 = 105 and tweens to 5 + 25 * 2 = 55.
            first.Y = _offset + (_offset + first.Height)*(_visibleMessages.Count + 1);

            var tweenArgs = new Tween.Args {Y = _offset + (_offset + first.Height)*(_visibleMessages.Count - 1), Alpha = 1};

            // Only the oldest visible message runs the wait-and-hide timer, so messages leave one
            // at a time.
            if (_visibleMessages.Count == 1)
            {
                tweenArgs.OnComplete = WaitAndHide;
            }

            Tween.To(first, 500, tweenArgs);

            return first;
        }

        private void WaitAndHide(Tween tween, object param)
        {
            // After one second, moves the oldest message above the top and fades it out.
            // RemoveFirstMessage runs when that tween starts, so the remaining rows move up at the
            // same time.
            Tween.To(tween.Target, 500, new Tween.Args { Delay = 1000, Y = -tween.Target.Height, Alpha = 0, OnStart = RemoveFirstMessage });
        }

        /// <summary>
        /// Returns the oldest visible message to the back of the pool and moves each remaining
        /// message up one row.
        /// </summary>
        private void RemoveFirstMessage(Tween tween = null, object param = null)
        {
            var message = _visibleMessages[0];
            _visibleMessages.RemoveAt(0);
            _messages.Add(message);

            for (var i = 0; i < _visibleMessages.Count; i++)
            {
                message = _visibleMessages[i];

                var tweenArgs = new Tween.Args {Y = _offset + (_offset + message.Height)*i, Alpha = 1};

                // The new oldest message takes over the timer that will hide it next.
                if (i == 0)
                {
                    tweenArgs.OnComplete = WaitAndHide;
                }

                Tween.To(message, 500, tweenArgs);
            }
        }
    }
}
