using System;
using Newtonsoft.Json.Linq;

namespace Game
{
    /// <summary>
    /// A message received on a messaging transport, read from what the message service gave:
    /// { id, from, date, body }, the body holding "type", "message" and any further data. A body
    /// with "gifts" makes a GiftData.
    /// </summary>
    public class MessageData
    {
        public string Id { get; set; }

        public string From { get; set; }

        public string Type { get; set; }

        public string Message { get; set; }

        public DateTime CreationDate { get; set; }

        /// <summary>The body's fields besides type, message and gifts.</summary>
        public JObject AdditionalData { get; set; } = new JObject();

        public virtual bool IsGift
        {
            get { return false; }
        }

        public static MessageData FromJson(JObject received)
        {
            var body = received["body"] as JObject ?? new JObject();
            MessageData data = body["gifts"] is JArray ? new GiftData() : new MessageData();
            data.Id = (string)received["id"];
            data.From = (string)received["from"];
            data.CreationDate = (DateTime?)received["date"] ?? DateTime.UtcNow;
            data.Type = (string)body["type"];
            data.Message = (string)body["message"];
            foreach (var property in body.Properties())
            {
                if (property.Name != "type" && property.Name != "message" && property.Name != "gifts" && property.Name != "gift_type")
                {
                    data.AdditionalData[property.Name] = property.Value.DeepClone();
                }
            }
            (data as GiftData)?.ReadGifts(body);
            return data;
        }
    }
}
