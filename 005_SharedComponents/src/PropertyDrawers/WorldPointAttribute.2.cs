/*
 * Property attribute holding a radius, a line flag and an RGBA colour, converted from 0–1 floats
 * to bytes by multiplying by 255 and truncating.
 */
using System;

namespace SharedComponents.PropertyDrawers
{
    [AttributeUsage(AttributeTargets.Property)]
    public class WorldPointAttribute : Attribute
    {
        public float Radious { get; private set; } = 1f;
        public byte ColourR { get; private set; } = 1;
        public byte ColourG { get; private set; } = 1;
        public byte ColourB { get; private set; } = 1;
        public byte ColourA { get; private set; } = 1;
        public bool DrawLineBack { get; private set; } = true;

        /// <summary>
        /// This is the only constructor, so it always overwrites the property initialisers. With no
        /// arguments it gives radius 1, line on and opaque red (255, 0, 0, 255).
        /// </summary>
        public WorldPointAttribute(float radious = 1f, bool homeLine = true, float r = 1.0f, float g = 0.0f, float b = 0.0f, float a = 1f)
        {
            Radious = radious;
            ColourR = (byte)(255 * r);
            ColourG = (byte)(255 * g);
            ColourB = (byte)(255 * b);
            ColourA = (byte)(255 * a);
            DrawLineBack = homeLine;
        }
    }
}
