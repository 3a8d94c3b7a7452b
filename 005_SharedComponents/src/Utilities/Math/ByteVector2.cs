/*
 * Holds a two-component vector whose X and Y are bytes, so each component lies in the range 0 to
 * 255. It can be built from two bytes, from two floats, or from an engine Vector2.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Engine;

namespace SharedComponents.Utilities.Math
{
    public struct ByteVector2
    {
        public byte X;
        public byte Y;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ByteVector2(byte x, byte y) : this()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ByteVector2(float x, float y) : this()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ByteVector2(Vector2 vec) : this()
        {
        }
    }
}
