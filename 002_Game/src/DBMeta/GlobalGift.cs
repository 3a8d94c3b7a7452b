namespace DBMeta
{
    /// <summary>The gifts of the first days: two body parts and an item, by name, and the day-one coins.</summary>
    public class GlobalGift
    {
        public string m_firstGift;
        public string m_secondGift;
        public string m_thirdGift;
        public int m_dayOneCoins;
    }
}
