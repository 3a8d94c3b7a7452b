namespace Game.Utils
{
    /// <summary>
    /// Makes a pair from its two values, with their types inferred.
    /// </summary>
    public static class Pair
    {
        public static Pair<T1, T2> Create<T1, T2>(T1 first, T2 second)
        {
            return new Pair<T1, T2> { first = first, second = second };
        }
    }
}
