namespace Game
{
    /// <summary>Display helpers of the baseball HUD.</summary>
    public static class ViewUtils
    {
        /// <summary>A number as the short text asset names carry (its digits, no padding).</summary>
        public static string getCompressedNumber(object number)
        {
            return System.Convert.ToString(number, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
