/*
 * Packs a 2D vector in the -1..1 range into two bytes. Example: 0 maps to (0 + 1) * 0.5 * 255 =
 * 127.5, truncated to 127, which GetVector2 reads back as about -0.004.
 */
using System;
using Ixtarex.Engine;

namespace SharedComponents.Utilities.Math
{
    public struct ByteVector2
    {
        public byte X;
        public byte Y;

        public ByteVector2(byte x, byte y)
        {
            X = x;
            Y = y;
        }

        public ByteVector2(float x, float y)
        {
            X = (byte) (255.0f * GameMath.Clamp01( (x + 1.0f) * 0.5f ) );
            Y = (byte) (255.0f * GameMath.Clamp01( (y + 1.0f) * 0.5f ) );
        }

        public ByteVector2(Vector2 vec)
        {
            X = (byte) (255.0f * GameMath.Clamp01( (vec.X + 1.0f) * 0.5f ) );
            Y = (byte) (255.0f * GameMath.Clamp01( (vec.Y + 1.0f) * 0.5f ) );
        }

        public Vector2 GetVector2()
        {
            return new Vector2( (X  / 255.0F * 2.0F) - 1.0F, (Y / 255.0F * 2.0F) - 1.0F );
        }
    }
}
