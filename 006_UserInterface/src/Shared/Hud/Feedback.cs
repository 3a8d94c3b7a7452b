/*
 * Stacks up to three feedback messages at once, fed from a sorted queue. Adding data re-sorts the
 * queue and fills free slots, creating a Message subclass chosen by notification name. When a
 * message finishes hiding, MessageComplete detaches it, focuses the new front entry and refills
 * the slots. After each fill, the stack is re-tweened so the front entry is at full scale and the
 * rest are at 0.7, each below the previous one.
 */
using System;
using System.Collections.Generic;
using BridgeTypes;
using Ixtarex.Aspects;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Animation.Easing;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Shared.Hud
{
	[ImplementsFastAccess(typeof(MovieClip))]
	public class Feedback : MovieClip
	{
		const uint tweenTime = 200;
		/// <summary>
		/// The cap on messages visible at once; further data waits in the queue.
		/// </summary>
		const int maxMessages = 3;

		List<MessageData> queue;
		List<Message> messages;

		Message currentMessage;

		public Feedback()
		{
			queue = new List<MessageData>();
			messages = new List<Message>();

			while (NumChildren > 0)
			{
				RemoveChildAt(0);
			}

			MouseEnabled = MouseChildren = false;
		}

		public void AddMessageToQueue(MessageData data)
		{
			queue.Add(data);
			queue.Sort();
			FindNextAvailableSlot();
		}

		/// <summary>
		/// Stops each message's tweens, detaches and destroys it, then drops all queued data.
		/// </summary>
		public void Clear()
		{
			for (int i = 0; i < messages.Count; ++i)
			{
				Tween.KillTweensOf(messages[i]);
				messages[i].Parent?.RemoveChild(messages[i]);
				messages[i].Destroy();
			}

			queue.Clear();
			messages.Clear();
		}

		void FindNextAvailableSlot()
		{
			// Takes entries from the queue head, which StartMessage removes. The loop ends at
			// three visible messages or an empty queue.
			while (messages.Count < maxMessages)
			{
				if (queue.Count == 0)
				{
					break;
				}

				MessageData data = queue[0];

				switch (data.Config.m_name)
				{
					case DBGame.NotificationType.MAX_AGILITY:
						currentMessage = new PositiveMessage(PositiveMessage.MessageBackground.Agility);
						break;
					case DBGame.NotificationType.AGILITY:
						currentMessage = new MaxMessage(PositiveMessage.MessageBackground.Agility);
						break;
					case DBGame.NotificationType.MAX_DAMAGE:
						currentMessage = new PositiveMessage(PositiveMessage.MessageBackground.Damage);
						break;
					case DBGame.NotificationType.DAMAGE:
						currentMessage = new MaxMessage(PositiveMessage.MessageBackground.Damage);
						break;
					case DBGame.NotificationType.MAX_HEALTH:
						currentMessage = new PositiveMessage(PositiveMessage.MessageBackground.Health);
						break;
					case DBGame.NotificationType.HEALTH:
						currentMessage = new MaxMessage(PositiveMessage.MessageBackground.Health);
						break;
					case DBGame.NotificationType.LIFE:
						currentMessage = new MaxMessage(PositiveMessage.MessageBackground.All);
						break;
					case DBGame.NotificationType.HURT:
					case DBGame.NotificationType.DAMAGE_COUNTDOWN:
						currentMessage = new NegativeMessage();
						break;
					case DBGame.NotificationType.LOOT:
					case DBGame.NotificationType.PICK_UP_FROM_DRAGON:
					case DBGame.NotificationType.CRATED_LOOT:
						currentMessage = new PickUpMessage();
						break;
					case DBGame.NotificationType.ACHIEVEMENT:
						currentMessage = new AchievementMessage();
						break;
					case DBGame.NotificationType.PVP_KILL:
					case DBGame.NotificationType.DRAGON_KILL:
						currentMessage = new PlayerKillMessage();
						break;
					default:
						currentMessage = new FeedbackMessage();
						break;
				}

				currentMessage.Data = data;
				currentMessage.HideCompleteHandler = MessageComplete;
				StartMessage(currentMessage);
			}

			CheckMessagePosition();
		}

		void StartMessage(Message message)
		{
			AddChild(message);
			// Passes true only when no other message is visible, which makes this the front entry.
			message.Show(messages.Count == 0);
			messages.Add(message);
			SetInitialMessagePosition(message);
			queue.RemoveAt(0);
		}

		void MessageComplete(Message message)
		{
			message.Parent?.RemoveChild(message);
			messages.Remove(message);

			if (messages.Count > 0)
			{
				// When the front message leaves, the next one becomes the front and is focused.
				messages[0].Focus();
			}

			FindNextAvailableSlot();
		}

		/// <summary>
		/// A new message that is not first starts lower down at 0.7 scale, so CheckMessagePosition
		/// tweens it from there rather than from the top.
		/// </summary>
		void SetInitialMessagePosition(Message message)
		{
			float y = 0;
			for (int i = 0; i < messages.Count; ++i)
			{
				if (message != messages[i])
				{
					y += message.Height;
					continue;
				}

				if (i != 0)
				{
					message.Y = y;
					message.ScaleX = message.ScaleY = 0.7f;
				}

				break;
			}
		}

		void CheckMessagePosition()
		{
			float y = 0;
			for (int i = 0; i < messages.Count; ++i)
			{
				var message = messages[i];
				var scale = (i == 0) ? 1f : 0.7f;

				Tween.To(message, tweenTime,
					new Tween.Args {Y = y, ScaleX = scale, ScaleY = scale, Ease = Back.EaseOut});
				// Dividing by the current ScaleY and multiplying by the target scale spaces
				// entries by their size at the scale they tween to. For messages whose Height is
				// content height times ScaleY, three of content height 100 end at y 0, 100 and
				// 170.
				y += message.Height / message.ScaleY * scale;
			}
		}
	}
}
