/*
 * ReadGifts fills GiftType and Gifts from a message body's gift_type and gifts fields.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Game
{
    /// <summary>
    /// A message that gives items: each gift names an item and its quantity.
    /// </summary>
    public class GiftData : MessageData
    {
        public class Gift
        {
            public string Item { get; set; }
            public int Quantity { get; set; }
        }

        public string GiftType { get; set; }

        public List<Gift> Gifts { get; set; } = new List<Gift>();

        public override bool IsGift
        {
            get { return true; }
        }

        internal void ReadGifts(JObject body)
        {
            GiftType = (string)body["gift_type"];
            // The whole list is replaced, not appended to. A missing or null quantity becomes 0,
            // and a missing item leaves Item null. A body with no gifts field makes Select throw
            // ArgumentNullException.
            Gifts = body["gifts"].Select(x => new Gift { Item = (string)x["item"], Quantity = (int?)x["quantity"] ?? 0 }).ToList();
        }
    }
}
