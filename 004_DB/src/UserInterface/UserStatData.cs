/*
 * Pairs a localized label with a float value; two nested helper classes each hold their own copy
 * of the struct in a field and change that copy's value.
 */
namespace UserInterface
{
    using Ixtarex.Engine;
    using System.Runtime.CompilerServices;

    public struct UserStatData
    {
        public LocId label;
        public float value;
        private sealed class ValueSetter
        {
            public UserStatData userStatData;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ValueSetter()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void SetValue(float value)
            {
                // Writes to the struct stored in this object's field, since a struct field holds
                // its own copy.
                this.userStatData.value = value;
            }
        }

        private sealed class AverageApplier
        {
            public UserStatData userStatData;
            public int totalAverageCount;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public AverageApplier()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void ApplyAverage(float value)
            {
                // Divides the held value by totalAverageCount in float arithmetic: 12 with a count
                // of 4 becomes 3; a count of 0 gives infinity, or NaN when the value is 0.
                this.userStatData.value /= this.totalAverageCount;
            }
        }
    }
}
