/*
 * Minimal holder for one integer counter; it exposes only a setter, so outside code can write the
 * value but not read it.
 */
using System.Runtime.CompilerServices;

namespace UserInterface.Permanent.Freemium
{
    internal class CounterParam
    {
        private int counter;

        public int Counter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.counter = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CounterParam()
        {
        }
    }
}
