using System;
using System.Collections.Generic;

namespace UserInterface.Menus
{
    public class Bridge
    {
        public Bridge.GetExternalInfosResult GetExternalInfos()
        {
            return default;
        }

        public bool GetHierarchyButtonsEnabled()
        {
            return default;
        }

        public string GetLocationSocialBanner(int value0)
        {
            return default;
        }

        public List<int> GetStadiumList()
        {
            return default;
        }

        private readonly List<Type> _processing = new List<Type>();

        /// <summary>Whether a message of that type is being handled.</summary>
        public bool IsProcessingMessage(Type messageType)
        {
            return _processing.Contains(messageType);
        }

        /// <summary>
        /// Hands the message to the game (it applies it to the database) and tells the reply: AckOk when it was
        /// applied, AckFail when not (no database, or nothing to change). The message counts as handled before the
        /// reply is told.
        /// </summary>
        public void SendBridgeMessage(Training.BridgeMessage message, Action<Message, object> reply)
        {
            _processing.Add(message.GetType());
            bool applied;
            try
            {
                applied = DB.Database.Instance != null && message.Apply(DB.Database.Instance);
            }
            finally
            {
                _processing.Remove(message.GetType());
            }
            reply(applied ? Message.AckOk : Message.AckFail, message);
        }

        /// <summary>The game's replies to a message.</summary>
        public enum Message
        {
            AckOk,
            AckFail
        }

        /// <summary>Who asks for the lineup to be updated.</summary>
        public enum LineupSource
        {
            TrainingMenu
        }

        public void LaunchFTUE()
        {
        }

        public void PlayerProfileResetAllProgress()
        {
        }

        public void ResetCareerProgress()
        {
        }

        public void ResetFTUEDone()
        {
        }

        public void SetFTUEStepNotComplete()
        {
        }

        public static Bridge getInstance()
        {
            return default;
        }

        public static Bridge Safe { get; set; } = new Bridge();

        public class GetExternalInfosResult
        {
            public object getExternalLink(object type)
            {
                return default;
            }
        }
    }
}
