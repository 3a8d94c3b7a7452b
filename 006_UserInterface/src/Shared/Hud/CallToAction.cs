/*
 * Shows queued call-to-action notifications one at a time, choosing a Message subclass by
 * notification name. ShowMessage either updates the visible message in place, replaces a queued
 * entry of the same name, or inserts and re-sorts. If the sorted queue head orders before the
 * visible message, that message is hidden. Each created message gets ShowNextMessage as its
 * hide-complete handler, so a finished hide pulls the next entry or, on an empty queue, detaches
 * the visible message.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Shared.Hud
{
	[ImplementsFastAccess(typeof(MovieClip))]
	public class CallToAction : MovieClip
	{
		readonly List<BridgeTypes.MessageData> _queue;

		Message _currentMessage;

		/// <summary>
		/// Swapping detaches the old message from its parent, then attaches and shows the new one.
		/// Assigning the same instance does nothing.
		/// </summary>
		new Message CurrentMessage
		{
			get => _currentMessage;
			set
			{
				if (_currentMessage == value)
				{
					return;
				}

				_currentMessage?.Parent?.RemoveChild(_currentMessage);

				_currentMessage = value;
				
				if (_currentMessage != null)
				{
					AddChild(_currentMessage);
					_currentMessage.Show(true);
				}
			}
		}

		/// <summary>
		/// Drops any children the clip starts with and ignores mouse input.
		/// </summary>
		public CallToAction()
		{
			_queue = new List<BridgeTypes.MessageData>();

			while (NumChildren > 0)
			{
				RemoveChildAt(0);
			}

			MouseEnabled = MouseChildren = false;
		}

		public void ShowMessage(BridgeTypes.MessageData messageData)
		{
			// If a message with the same name is already visible, it gets to absorb the new data.
			// The data is queued only when Update returns false.
			if (CurrentMessage?.Data.Config.m_name == messageData.Config.m_name && CurrentMessage.Update(messageData))
			{
				return;
			}

			var found = false;

			for (var i = 0; i < _queue.Count; i++)
			{
				if (_queue[i].Config.m_name != messageData.Config.m_name)
				{
					continue;
				}

				// Replacing keeps the entry's queue position, so the queue holds at most one entry
				// per name.
				_queue[i] = messageData;
				found = true;
				break;
			}

			if (!found)
			{
				_queue.Add(messageData);
				_queue.Sort();
			}

			if (CurrentMessage != null)
			{
				// The queue is ascending, so a head that compares lower than the shown data
				// outranks it. Hiding the shown message lets its handler bring up the head.
				if (_queue[0].CompareTo(CurrentMessage.Data) < 0)
				{
					CurrentMessage.Hide();
				}
			}
			else
			{
				ShowNextMessage();
			}
		}

		public void Clear()
		{
			_queue.Clear();
			// The queue is emptied first, so when the hide completes there is nothing left to show
			// and the current message is cleared.
			CurrentMessage?.Hide();
		}

		void ShowNextMessage(Message sender = null)
		{
			if (_queue.Count > 0)
			{
				var messageData = _queue[0];
				_queue.RemoveAt(0);

				switch (messageData.Config.m_name)
				{
					case DBGame.NotificationType.COUNTDOWN:
						CurrentMessage = new CountdownMessage();
						break;
					case DBGame.NotificationType.INTROSKIP:
					case DBGame.NotificationType.INFINITELOOT:
					case DBGame.NotificationType.INFINITEAGILITY:
					case DBGame.NotificationType.INFINITEDAMAGE:
					case DBGame.NotificationType.INFINITEHEALTH:
					case DBGame.NotificationType.INFINITELIVES:
						CurrentMessage = new WarningMessage();
						break;
					case DBGame.NotificationType.GAME_START:
					case DBGame.NotificationType.EXTRA_LEVEL_START:
					case DBGame.NotificationType.LAST_LEVEL_GRIM:
						CurrentMessage = new StartMessage();
						break;
					case DBGame.NotificationType.DRAGON_INTERACT:
						CurrentMessage = new FeedbackMessage();
						break;
					case DBGame.NotificationType.ACHIEVEMENT_UNLOCKED:
						CurrentMessage = new AchievementMessage();
						break;
					case DBGame.NotificationType.END_GAME_VICTORY:
					case DBGame.NotificationType.END_GAME_DEFEAT:
					case DBGame.NotificationType.END_GAME_QUIT:
					case DBGame.NotificationType.END_GAME_TIMEOUT:
					case DBGame.NotificationType.END_LEVEL_VICTORY:
					case DBGame.NotificationType.END_LEVEL_DEFEAT:
					case DBGame.NotificationType.END_LEVEL_LEAVE_ANIM_DEATH:
					case DBGame.NotificationType.END_LEVEL_DELAY_ANIM_VICTORY:
					case DBGame.NotificationType.END_EXTRA_LEVEL:
						CurrentMessage = new FeedbackMessage();
						break;
					default:
						CurrentMessage = new CallToActionMessage();
						break;
				}

				CurrentMessage.HideCompleteHandler = ShowNextMessage;
				CurrentMessage.Data = messageData;
			}
			else
			{
				CurrentMessage = null;
			}
		}
	}
}
