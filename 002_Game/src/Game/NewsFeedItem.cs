using System;

namespace Game
{
    /// <summary>
    /// One item of the news feed that the CRM configuration holds.
    /// </summary>
    public class NewsFeedItem
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Body { get; set; }
        public string AssetName { get; set; }
        public string RedirectLink { get; set; }
        public string YouTubeLink { get; set; }
        public DateTime CreationDate { get; set; }
    }
}
