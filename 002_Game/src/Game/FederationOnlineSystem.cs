/*
 * Runs one online match session: it tracks matchmaking state, reads incoming lobby byte buffers as
 * typed messages, and routes them to handlers registered per message type. It also builds and
 * sends outgoing messages. FindFederationMatch arms a search by storing the player limits and
 * creating a cancellation source, and CancelMatchmaking undoes this only while a search is armed.
 * ProcessMessage walks a buffer record by record and updates the shared m_matchInfo state for the
 * match-lifecycle types. It forwards other types to registered handlers only after the match has
 * started. SendMessage serializes a payload, sends it, and advances match state for END_MATCH and
 * MOVE_NEXT_TURN; each event keeps at most one subscriber.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Game;
using Jeeves.ClientLib;
using Newtonsoft.Json.Linq;
using UserInterface;

namespace Game
{
    /// <summary>
    /// Main class of our online system. This is the singleton who governs all the
    /// events reguarding to the match we are participating in.
    /// </summary>
    public partial class FederationOnlineSystem
    {
        static private FederationOnlineSystem m_singleton;

        List<Task> m_tasks;
        string scopes;
        string[] oldscopes;
        MatchConnection m_activeConnection = null;
        uint m_minPlayers;
        uint m_maxPlayers;
        AnalyticsComponent m_analytics;
        TcpClient m_lobbyClient = null;
        TcpClient m_controller = null;
        bool m_roomWasFound = false;
        CancellationTokenSource ctSource;
        // Identity Service (known as Jeeves)
        static private string s_devIdentityUrl = "https://" + "identity-dev.example:23501/identity/v1.2/_orchestrator";
        static private string s_liveIdentityUrl = "https://" + "identity-eu.example:20443/identity/v1.2/_orchestrator";
        string m_roomsPath;
        string m_usersPath;
        string m_encryptPath;
        string m_accessToken;
        string m_roomId;
        string m_lobbyHost;
        int m_lobbyPort;
        bool m_lobbyConnected;
        string m_controllerHost;
        int m_controllerPort;
        bool m_matchReady;
        private int m_matchmakingTaskState;
        /// <summary>
        /// Matchmaking flag: FindFederationMatch sets it to 0 while a search is armed, and
        /// CancelMatchmaking sets it back to 1, the idle value it starts with.
        /// </summary>
        private int m_matchmakingStatus = 1;
        const string CHALLENGE_ROOM_NAME = "challenge";
        string m_datacentersHost;
        int m_messagesGotBeforeSend;
        public delegate void DisconnectedDelegate();
        DisconnectedDelegate m_disconnectedHandler;

        JsonRestorePointPropertiesResolver s_jsonResolver;
        #region Message Handling

        public delegate DB.OnlineMessageResult MessageHandlerMethod(object payload);
        protected Dictionary<DB.OnlineMessageType, MessageHandlerMethod> m_handlers;


        #endregion

        #region Network Stream Handling

        protected struct Room
        {
            public bool IsValid;
            public string Id;
            public string LobbyHost;
            public int LobbyPort;
            public int AvailableSlotsCount;
            public int RoomCapacity;
        }

        /// <summary>
        /// Result of an HTTP request; WhoAmIAndLogin sets IsValid to false with empty Content when
        /// no response object comes back.
        /// </summary>
        protected struct RequestResponse
        {
            public bool IsValid;
            public string Content;
        }

        /// <summary>
        /// One message with a numeric type and an ASCII data payload; the byte-array constructor
        /// reads the wire header, and the SetData and SetSender overloads fill the fields for
        /// sending.
        /// </summary>
        public class Message
        {
            public DB.OnlineMessageType m_type;
            private byte[] m_sender;
            private byte[] m_data;

            public Message() { }

            /// <summary>
            /// Reads a 4-byte type, then a 4-byte payload length, then the payload, keeping only
            /// the text after the first NUL if the payload contains one.
            /// </summary>
            public Message(byte[] fromData)
            {
                // A buffer shorter than the 8-byte header leaves the message at its defaults: the
                // type is 0 and the data is null.
                if (fromData.Length < MessageSize)
                {
                    return;
                }

                int offset = 0;
                byte[] intBytes = new byte[sizeof(int)];
                // The four bytes are reversed before BitConverter, so on a little-endian machine
                // the fields are read as big-endian; for example, bytes 00 00 00 05 give type 5.
                intBytes[3] = fromData[offset];
                intBytes[2] = fromData[offset + 1];
                intBytes[1] = fromData[offset + 2];
                intBytes[0] = fromData[offset + 3];
                offset += 4;
                m_type = (DB.OnlineMessageType)BitConverter.ToInt32(intBytes, 0);
                byte[] length = new byte[4];
                length[3] = fromData[offset];
                length[2] = fromData[offset + 1];
                length[1] = fromData[offset + 2];
                length[0] = fromData[offset + 3];
                offset += 4;
                int datalen = BitConverter.ToInt32(length, 0);
                // A negative length or one longer than the bytes left after the header stops
                // parsing, leaving the type set but no data.
                if (datalen < 0 || datalen > fromData.Length - offset)
                {
                    return;
                }
                m_data = new byte[datalen];
                Array.Copy(fromData, offset, m_data, 0, datalen);
                offset += datalen;
                string data = Encoding.ASCII.GetString(m_data);
                // Example: a payload of "a\0b" (length 3) becomes "b", because only the text after
                // the first NUL is kept.
                int index = data.IndexOf('\0');
                if (index != -1)
                {
                    m_data = Encoding.ASCII.GetBytes(data.Substring(index + 1));
                }
            }

            /// <summary>
            /// Header size: a 4-byte type plus a 4-byte length, so 8 bytes.
            /// </summary>
            static public int MessageSize { get { return sizeof(int) * 2; } }

            public void SetData(byte[] data)
            {
                m_data = data;
            }

            public void SetData(string data)
            {
                m_data = Encoding.ASCII.GetBytes(data);
            }

            public void SetSender(byte[] sender)
            {
                m_sender = sender;
            }

            public void SetSender(string sender)
            {
                m_sender = Encoding.ASCII.GetBytes(sender);
            }
        }

        private void ProcessException(System.Exception ex)
        {
            // Compares exact runtime types, so subclasses of these exceptions fall through to the
            // generic branch that logs the message text.
            if (typeof(ThreadInterruptedException) == ex.GetType())
            {
                LogFormat("[FederationOnlineSystem] A thread receive a interruption!{0}\n", ex.StackTrace);
            }
            else if (typeof(System.Threading.ThreadAbortException) == ex.GetType())
            {
                LogFormat("[FederationOnlineSystem] A thread receive a thread abortion!{0}\n", ex.StackTrace);
            }
            else
            {
                LogFormat("[FederationOnlineSystem] Exception!{0}\n{1}\n", ex.Message, ex.StackTrace);
            }
        }

        // Message Handling

        // Server and Connection Functionality

        protected void DisconnectFromLobby()
        {
            // Closes the lobby socket and clears the connected flag, which makes ProcessMessage
            // ignore further buffers.
            m_lobbyClient.Close();
            m_lobbyConnected = false;
        }

        protected void CancelMatchmaking()
        {
            // Acts only while a search is armed, so a second call or a call before
            // FindFederationMatch does nothing.
            if (m_matchmakingStatus == 0)
            {
                // Signals every token taken from this source so that pending async work observing
                // it can stop.
                ctSource.Cancel();

                m_matchInfo = null;
                m_minPlayers = 0;
                m_maxPlayers = 0;

                ClearMatchData();
                m_matchmakingStatus = 1;
            }

        }

        protected void ClearMatchData()
        {
            m_lobbyHost = null;
            // Ports are reset to -1 and references to null, meaning that no lobby, controller,
            // room or connection is set.
            m_lobbyPort = -1;
            m_controllerHost = null;
            m_controllerPort = -1;
            m_roomId = null;
            m_activeConnection = null;
            m_matchInfo = null;
            m_analytics = null;
            m_lobbyClient = null;
            m_controller = null;
        }

        // Server and Connection Functionality

        public bool IsConnected
        {
            // Reflects m_lobbyConnected, which DisconnectFromLobby sets to false.
            get { return m_lobbyConnected; }
        }

        // Lobby
        protected void ProcessMessage(byte[] messageByte)
        {
            // Either handles a lone "disconnected" notice or splits the buffer into consecutive
            // records and dispatches each one.
            bool isDisconnected = false;

            // The disconnect notice is recognized only when the whole buffer is exactly this ASCII
            // text.
            if (0 == Encoding.ASCII.GetString(messageByte).CompareTo("disconnected"))
            {
                Log("[FederationOnlineSystem] Received Disconnect message\n");
                isDisconnected = true;
            }

            // When IsConnectedBeforePlayMode is true, even a "disconnected" buffer falls through
            // to normal record parsing below.
            if (isDisconnected && !IsConnectedBeforePlayMode)
            {
                if (m_matchInfo != null)
                {
                    EndMatch();
                }

                InvokeDisconnected();
            }
            else
            {
                if (!m_lobbyConnected)
                {
                    Log("[FederationOnlineSystem] We are disconnected, not processing!\n");
                    return;
                }

                Log("[FederationOnlineSystem] We are connected!");

                int offset = 0;
                long pingTicks;
                DB.OnlineMessageType messageType;

                // Each record starts with a type taken from its first byte, followed by 8-byte
                // ping ticks; other types then carry a 4-byte payload size and an ASCII JSON
                // payload.
                while (offset < messageByte.Length)
                {
                    messageType = (DB.OnlineMessageType)messageByte[offset];
                    // The type field is DB.OnlineSystem.Message.SizeInBytes wide, but only its
                    // first byte is read as the type.
                    offset += DB.OnlineSystem.Message.SizeInBytes;
                    pingTicks = BitConverter.ToInt64(messageByte, offset);
                    offset += sizeof(long);

                    // PONG and KEEP_ALIVE records end after the ticks, so parsing continues at the
                    // next record without reading a size.
                    if (messageType == DB.OnlineMessageType.PONG)
                    {
                        m_activeConnection.UpdatePongTicks(pingTicks);
                        continue;
                    }
                    else if (messageType == DB.OnlineMessageType.KEEP_ALIVE)
                    {
                        SendKeepAliveMessage();
                        continue;
                    }

                    int serializedMessageSize = BitConverter.ToInt32(messageByte, offset);
                    offset += sizeof(int);
                    object payload;

                    // A size larger than the bytes left stops processing the rest of the buffer,
                    // including any earlier-looking records after it.
                    if (serializedMessageSize > messageByte.Length - offset)
                    {
                        break;
                    }

                    // A size of zero or less gives an empty-string payload and does not advance
                    // the offset.
                    if (serializedMessageSize > 0)
                    {
                        string payloadRaw = System.Text.Encoding.ASCII.GetString(messageByte, offset, serializedMessageSize);

                        offset += serializedMessageSize;
                        payload = JSONToTypification.ConvertTo(messageType, payloadRaw);
                    }
                    else
                    {
                        payload = "";
                    }

                    // Records are still parsed without match info so that offsets stay aligned,
                    // but their content is dropped.
                    if (m_matchInfo == null)
                    {
                        continue;
                    }


                    // Match-lifecycle types only update m_matchInfo state and notify subscribers,
                    // who receive the payload cast to string; they never reach registered
                    // handlers.
                    if (messageType == DB.OnlineMessageType.INITIALIZE_MATCH)
                    {
                        m_matchInfo.InitializeMatchInfoState = DB.InitializeMatchInfoState.WAITING_DELIVERY;

                        if (m_matchmakingSuccessHandler != null)
                        {
                            m_matchmakingSuccessHandler((string)payload);
                        }

                        continue;
                    }

                    if (messageType == DB.OnlineMessageType.START_MATCH)
                    {
                        m_matchInfo.StartMatchState = DB.StartMatchState.ACCEPT_DELIVERY_AND_MOVE;

                        if (m_matchStartedHandler != null)
                        {
                            m_matchStartedHandler((string)payload);
                        }

                        continue;
                    }

                    if (messageType == DB.OnlineMessageType.END_MATCH)
                    {
                        m_matchInfo.EndMatchState = DB.EndMatchState.WAITING_DELIVERY;
                        continue;
                    }

                    // Gameplay messages are passed to handlers only after START_MATCH has moved
                    // the match into ACCEPT_DELIVERY_AND_MOVE.
                    if (m_matchInfo.StartMatchState != DB.StartMatchState.ACCEPT_DELIVERY_AND_MOVE)
                    {
                        continue;
                    }

                    MessageHandlerMethod handler;



                    // Types with no registered handler are skipped silently.
                    if (m_handlers.TryGetValue(messageType, out handler))
                    {
                        DB.OnlineMessageResult result = handler(payload);

                        // A move rejected by its handler is echoed back as MOVE_INVALID with the
                        // same payload.
                        if (result == DB.OnlineMessageResult.INVALID_MOVE)
                        {
                            SendMessage(DB.OnlineMessageType.MOVE_INVALID, payload);
                            continue;
                        }
                        if (result == DB.OnlineMessageResult.VALID_MOVE)
                        {
                            continue;
                        }

                    }
                }
            }
        }

        private GameBridgeComponent m_gameBridge;
        #endregion
        public FederationOnlineSystem()
        {
            // The handler table exists from construction, so RegisterMessageHandler can be called
            // at once.
            m_handlers = new Dictionary<DB.OnlineMessageType, MessageHandlerMethod>();
        }

        public void SetBridge(GameBridgeComponent bridge)
        {
            m_gameBridge = bridge;
        }

        public void FindFederationMatch(uint minPlayers, uint maxPlayers, BBRPlayerProfileData profile, MatchConnection activeConnection = null, AnalyticsComponent analytics = null)
        {
            // Stores the limits, analytics and connection, then creates a fresh cancellation
            // source and arms matchmaking so that CancelMatchmaking will act.
            m_analytics = analytics;
            m_activeConnection = activeConnection;
            Log("[FederationOnlineSystem] Find match between " + minPlayers + " and " + maxPlayers + " players");
            m_maxPlayers = maxPlayers;
            m_minPlayers = minPlayers;
            ctSource = new CancellationTokenSource();
            m_matchmakingStatus = 0;
        }

        /// <summary>
        /// GETs host plus "/login/whoami" with a new HttpClient disposed after the call; cancelling
        /// ct makes the await throw rather than return.
        /// </summary>
        async Task<RequestResponse> WhoAmIAndLogin(string host, CancellationToken ct)
        {
            using (var httpClient = new HttpClient())
            {
                var response = await httpClient.GetAsync(host + "/login/whoami", ct);
                if (response == null)
                {
                    return new RequestResponse { IsValid = false, Content = "" };
                }

                // Any response object counts as valid, whatever its HTTP status code.
                return new RequestResponse { IsValid = true, Content = await response.Content.ReadAsStringAsync() };
            }
        }



        /// <summary>
        /// Adding a handler replaces the current one, and removing clears it whatever delegate is
        /// passed, so only one subscriber is kept.
        /// </summary>
        public event DisconnectedDelegate DisconnectedFromServer
        {
            add
            {
                m_disconnectedHandler = value;
            }

            remove
            {
                m_disconnectedHandler = null;
            }
        }

        public void CancelFederationMatch()
        {
            // Delegates to CancelMatchmaking and so has no effect unless a search is armed.
            CancelMatchmaking();
        }

        public void SendMessage(DB.OnlineMessageType messageType, string data)
        {
            // The cast selects the object overload; without it, this call would resolve to this
            // same string overload and recurse forever.
            SendMessage(messageType, (object)data);
        }

        public void SetReady(PlayerRoyalInfo info)
        {
            Log("[FEDERATION ONLINE SYSTEM ]: SET READY =========================================="); Log(info.ToJson().ToString()); Log("=========================================================");
            // Builds the READY payload: a fixed game mode, a comma-separated powerup list, a
            // challenge number and a fixed player id.
            JObject DataObject = new JObject();
            DataObject.Add("GameMode", "BDQ");
            int serialized = 0;
            string poweups = info.m_powerups;

            // Each tile selector whose position is not -1 is appended; for example, an empty
            // m_powerups with the first and third positions set gives the first and third selector
            // ids joined by a comma.
            if (info.m_playerFirstTilePositionOver != -1)
            {
                if (poweups != "")
                {
                    poweups += ",";
                }

                poweups += IPowerup.SERIALIZED_ID_FIRSTADJACENT_TILE_SELECTOR;
            }

            if (info.m_playerSecondTilePositionOver != -1)
            {
                if (poweups != "")
                {
                    poweups += ",";
                }

                poweups += IPowerup.SERIALIZED_ID_SECONDADJACENT_TILE_SELECTOR;
            }

            if (info.m_playerThirdTilePositionOver != -1)
            {
                if (poweups != "")
                {
                    poweups += ",";
                }

                poweups += IPowerup.SERIALIZED_ID_THIRDADJACENT_TILE_SELECTOR;
            }

            if (info.m_playerFourthTilePositionOver != -1)
            {
                if (poweups != "")
                {
                    poweups += ",";
                }

                poweups += IPowerup.SERIALIZED_ID_FOURTHADJACENT_TILE_SELECTOR;
            }

            // No powerups at all is sent as the invalid-id marker rather than as an empty string.
            if (poweups == "")
            {
                poweups = IPowerup.SERIALIZED_ID_INVALID;
            }

            DataObject.Add("Powerups", poweups);

            if (info.m_challengeBCG != "")
            {
                // A non-empty challenge value must be a decimal integer, or int.Parse throws
                // FormatException; an empty value sends 0.
                serialized = int.Parse(info.m_challengeBCG);
            }

            DataObject.Add("Challenge", serialized);
            DataObject.Add("PlayerID", 1);
            SendMessage(DB.OnlineMessageType.READY, DataObject);
        }

        public void SendMessage(DB.OnlineMessageType messageType, object payload)
        {
            // Converts the payload to ASCII text, compact JSON for a JObject and ToString
            // otherwise, so payload must not be null.
            Log("[FederationOnlineSystem] Sending message: " + messageType);

            Message msg = new Message();
            msg.m_type = messageType;

            string s = payload.ToString();

            if (payload is JObject)
            {
                s = ((JObject)payload).ToString(Newtonsoft.Json.Formatting.None);
            }

            msg.SetData(s);

            SendMessage(msg);

            // State changes happen after sending; END_MATCH and MOVE_NEXT_TURN need m_matchInfo to
            // be set, and END_MATCH also closes the lobby connection.
            switch (messageType)
            {
                case DB.OnlineMessageType.END_MATCH:
                    m_matchInfo.MatchState = DB.MatchState.FINISHED;
                    DisconnectFromLobby();
                    break;

                case DB.OnlineMessageType.MOVE_NEXT_TURN:
                    m_matchInfo.NextPlayerControlState = DB.NextPlayerControlState.WAITING_FOR_NEXT_MOVE;
                    break;
            }
        }

        public void RegisterMessageHandler(DB.OnlineMessageType messageType, MessageHandlerMethod handlerMethod)
        {
            // Registering again for the same type replaces the earlier handler.
            m_handlers[messageType] = handlerMethod;
        }

        public void UnregisterMessageHandler(DB.OnlineMessageType messageType)
        {
            // Removing a type that has no handler does nothing.
            m_handlers.Remove(messageType);
        }
        public string PlayerName
        {
            get
            {
                // Reads from the bridge on every access, so SetBridge must have been called first.
                m_gameBridge.GetPersonalData(out string PlayerId, out _, out string PlayerName, out _);
                return PlayerName;
            }
        }

        public string PlayerId
        {
            get
            {
                m_gameBridge.GetPersonalData(out string PlayerId, out _, out _, out _);
                return PlayerId;
            }
        }

        public string EveClientID
        {
            get
            {
                return "0";
            }
        }

        public static string ServerType
        {
            set
            {
            }
        }

        public static string Credential
        {
            set
            {
            }
        }

        /// <summary>
        /// Room figures that only this class can assign.
        /// </summary>
        public int AvailableSlotsCount
        {
            get;
            private set;
        }

        public int RoomCapactity
        {
            get;
            private set;
        }
        #region Events
        /// <summary>
        /// Subscribers receive the message payload as a JSON string: MatchmakingSuccess fires on
        /// INITIALIZE_MATCH and MatchStarted on START_MATCH.
        /// </summary>
        public delegate void FederationMatchDelegate(string json);
        FederationMatchDelegate m_matchmakingSuccessHandler;
        FederationMatchDelegate m_matchStartedHandler;
        FederationMatchDelegate m_matchmakingCancelHandler;

        public event FederationMatchDelegate MatchmakingSuccess
        {
            add
            {
                m_matchmakingSuccessHandler = value;
            }

            remove
            {
                m_matchmakingSuccessHandler = null;
            }
        }

        public event FederationMatchDelegate MatchStarted
        {
            add
            {
                m_matchStartedHandler = value;
            }

            remove
            {
                m_matchStartedHandler = null;
            }
        }

        public event FederationMatchDelegate MatchmakingCancel
        {
            add
            {
                m_matchmakingCancelHandler = value;
            }

            remove
            {
                m_matchmakingCancelHandler = null;
            }
        }

        /// <summary>
        /// Callback carrying a parsed JSON object; RoomIsReady keeps one subscriber, like the other
        /// events.
        /// </summary>
        public delegate void FederationDataDelegate(JObject data);
        FederationDataDelegate m_roomIsReadyHandler;

        public event FederationDataDelegate RoomIsReady
        {

            add
            {
                m_roomIsReadyHandler = value;
            }

            remove
            {
                m_roomIsReadyHandler = null;
            }
        }
        #endregion
    }
}
