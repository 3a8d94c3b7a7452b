using System;
using System.Collections.Generic;
using System.Diagnostics;
using JetBrains.Annotations;
using System.Diagnostics.CodeAnalysis;
using System.IO.Compression;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.Math;
using Ixtarex.Util;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Serialization;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;
using DateTime = System.DateTime;
using Formatting = Newtonsoft.Json.Formatting;
using Random = UnityEngine.Random;
using Ixtarex.Sequences;
using Jeeves.ClientLib;
using Zip = Ixtarex.Util.Zip;

namespace UserInterface
{
	/// <summary>
	///   Packs:
	///   We may offer single pack configurations that may include all or items of:
	///   single player cards, softcurrency, tokens, hardcurrency
	///   the costs are mutually exclusive
	/// </summary>
	public class PackContent
	{
	    /// <summary>
	    /// if set, it is a one-off card pack containing 1 card
	    /// </summary>
	    [CanBeNull] public DB.Athlete.ID? cardID = null;
				public int               softCurrency;
				public int               experience;
				public int               tokens;
				public int               hardCurrency;
	}

	public class PurchaseData
	{
		public PurchaseResult purchaseResult;
		public PurchaseType   purchaseType;
		public string         purchaseMessage;
		public PackContent    packContent;
	}

	public class ProfileConflictSaveData
	{
		public string saveDevice;
		public string saveTime;

		public Action callback;

		public int wins;
		public int losses;
		public int homeruns;

		public ProfileConflictSaveData(string saveDevice, string saveTime, Action callback, int wins, int losses, int homeruns)
		{
			this.saveDevice    = saveDevice;
			this.saveTime      = saveTime;
			this.callback      = callback;
			this.wins          = wins;
			this.losses        = losses;
			this.homeruns      = homeruns;
		}
	}

	public class GiftPopUpData
	{
		public LocId               title;
		public LocId               text;
		public LocId               buttonText;
		public List<UnlockedCardData> gifts;
		public Action              Callback;

		/// <summary>
		/// Callback may be omitted and stays null.
		/// </summary>
		public GiftPopUpData(LocId title, LocId text, LocId buttonText, List<UnlockedCardData> gifts, Action Callback = null)
		{
			this.title      = title;
			this.text       = text;
			this.buttonText = buttonText;
			this.gifts      = gifts;
			this.Callback   = Callback;
		}
	}

	/// <summary>
	/// Holds the two saved profiles the player chooses between, plus the action run on dismissal.
	/// </summary>
	public class ProfileConflictPopUpData
	{
		public string                  gameCenterID;
		public ProfileConflictSaveData saveDataFirst;
		public ProfileConflictSaveData saveDataSecond;
		public Action                  dismissCallback;

		public ProfileConflictPopUpData(string gameCenterID, ProfileConflictSaveData saveDataFirst, ProfileConflictSaveData saveDataSecond, Action dismissCallback)
		{
			this.gameCenterID    = gameCenterID;
			this.saveDataFirst   = saveDataFirst;
			this.saveDataSecond  = saveDataSecond;
			this.dismissCallback = dismissCallback;
		}
	}

    /// <summary>
    /// Alert ordering puts urgent messages first and then the rest by time.
    /// </summary>
    public class AlertMessageData : IComparable
    {
        private DB.AlertNotification m_Config;

        /// <summary>
        /// Config and Params are write-only; only this class reads them back.
        /// </summary>
        public DB.AlertNotification Config
        {
            set { m_Config = value; }
        }

        private object[] m_Params;

        public object[] Params
        {
            set { m_Params = value; }
        }

        internal readonly long timeStamp = DateTime.UtcNow.Ticks;
		
        public int CompareTo(object obj)
        {
            // Any instance compares greater than null, so null entries sort to the front.
            if (null == obj)
            {
                return 1;
            }

            var message = obj as AlertMessageData;
            if (null != message)
            {
                // An urgent message sorts ahead of any non-urgent message regardless of time.
                // Config must have been set on both messages, or this
                // throws NullReferenceException.
                if (m_Config.ShowRightAway && !message.m_Config.ShowRightAway)
                    return -1;

                if (message.m_Config.ShowRightAway && !m_Config.ShowRightAway)
                    return 1;

                // When both messages share the same urgency, a smaller timeStamp sorts first, so older alerts
                // come before newer ones.
                return timeStamp.CompareTo(message.timeStamp);
            }
            // Comparing with any other type fails the assert in development builds and always
            // throws.
            System.Diagnostics.Debug.Assert(false, "Object type doesn't match" + obj.ToString() );
            throw new ArgumentException("Object is not a AlertMessageData");
        }
    }
}
