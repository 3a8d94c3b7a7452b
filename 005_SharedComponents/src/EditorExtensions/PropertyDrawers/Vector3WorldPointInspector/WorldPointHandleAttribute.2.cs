/*
 * Attribute for properties that stores a handle colour as 0–255 bytes, along with a scale and a
 * line flag. The float constructors turn each 0–1 channel into a byte by multiplying by 255 and
 * truncating, so 0.5 becomes 127.
 */
using System;

namespace SharedComponents.EditorExtensions.PropertyDrawers.Vector3WorldPointInspector
{
    [AttributeUsage(AttributeTargets.Property)]
    public class WorldPointHandleAttribute : Attribute
    {
        public byte m_red = 255;
        public byte m_green = 255;
        public byte m_blue = 255;
        public byte m_alpha = 255;
        public float m_scale = 0.2f;
        public bool m_drawLine = false;

        /// <summary>
        /// Keeps the field defaults: opaque white, scale 0.2 and no line.
        /// </summary>
        public WorldPointHandleAttribute()
        {

        }

        /// <summary>
        /// Leaves m_scale at its 0.2 default.
        /// </summary>
        public WorldPointHandleAttribute(bool drawLineBack, float red = 1.0f, float green = 1.0f, float blue = 1.0f, float alpha = 1.0f)
        {
            m_drawLine = drawLineBack;
            m_red = (byte)(red * 255);
            m_green = (byte)(green * 255);
            m_blue = (byte)(blue * 255);
            m_alpha = (byte)(alpha * 255);
        }

        /// <summary>
        /// Unlike the field default, drawLineBack defaults to true here.
        /// </summary>
        public WorldPointHandleAttribute(float scale, bool drawLineBack = true, float red = 1.0f, float green = 1.0f, float blue = 1.0f, float alpha = 1.0f)
        {
            m_scale = scale;
            m_drawLine = drawLineBack;
            m_red = (byte)(red * 255);
            m_green = (byte)(green * 255);
            m_blue = (byte)(blue * 255);
            m_alpha = (byte)(alpha * 255);
        }
    }
}
