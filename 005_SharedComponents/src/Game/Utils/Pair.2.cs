/*
 * Mutable structs grouping two, three or four values of any types in public fields.
 */
namespace Game.Utils
{
    public struct Pair<T1, T2>
    {
        public T1 first;
        public T2 second;
    }

    public struct Pair<T1, T2, T3>
    {
        public T1 first;
        public T2 second;
        public T3 third;
    }

    public struct Pair<T1, T2, T3, T4>
    {
        public T1 first;
        public T2 second;
        public T3 third;
        public T4 fourth;
    }
}
