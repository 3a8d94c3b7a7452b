#if ENABLE_GLOFT

using System;
using System.Threading;
using System.Threading.Tasks;
using Ixtarex.Logs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ixtarex.OnlinePlatform
{
    public class ChatService: Service
    {
        public async Task<ChatRoom> SubscribeToChannel(string channel, string language, string reconnectKey = null, CancellationToken ct = default(CancellationToken))
        {
            ChatRoom chatRoom = null;
            using (FedRequestMessage request = ChatApi.SubscribeToChannel(
                       Session,
                       channel,
                       language,
                       reconnectKey))
            {
                JObject token = null;
                JsonResponse response = null;
                try
                {
                    response = await Session.JsonRequest(request, ct);
                    token = response.Token as JObject;
                }
                catch (Exception e)
                {
                    Log.Error($"ChatService.SubscribeToChannel(room:{channel}, language:{language}, reconnectKey:{reconnectKey}", "ChatService", null, e);
                    return null;
                }
                chatRoom = new ChatRoom(
                    Session,
                    response.Date,
                    token,
                    ChannelType.Channel,
                    channel,
                    language);
            }

            return chatRoom;
        }

        public async Task<ChatRoom> SubscribeToRoom(string room, string language, string reconnectKey = null, CancellationToken ct = default(CancellationToken))
        {
            ChatRoom chatRoom = null;
            using (FedRequestMessage request = ChatApi.SubscribeToRoom(
                       Session,
                       room,
                       language,
                       reconnectKey))
            {
                JObject token = null;
                JsonResponse response = null;
                try
                {
                    response = await Session.JsonRequest(request, ct);
                    token = response.Token as JObject;
                }
                catch (Exception e)
                {
                    Log.Error($"ChatService.SubscribeToRoom(room:{room}, language:{language}, reconnectKey:{reconnectKey}", "ChatService", null, e);
                    return null;
                }
                chatRoom = new ChatRoom(
                    Session,
                    response.Date,
                    token,
                    ChannelType.Room,
                    room,
                    language);
            }

            return chatRoom;
        }

        public async Task ListRooms(CancellationToken ct)
        {
            using (FedRequestMessage request = ChatApi.ListRooms(Session))
            {
                await Session.JsonRequest(request, ct);
            }
        }

        public async Task ListChannels(CancellationToken ct)
        {
            using (FedRequestMessage request = ChatApi.ListChannels(Session))
            {
                await Session.JsonRequest(request, ct);
            }
        }
    }
}

#endif
