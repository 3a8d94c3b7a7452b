using Newtonsoft.Json;

namespace Game
{
    /// <summary>A message between the players of a match, sent as JSON.</summary>
    public class OnlineMessage
    {
        public int Id { get; set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
