/*
 * A property attribute holding handle drawing settings: a line-back flag, a scale, and an RGBA
 * colour given as floats from 0 to 1 and stored as bytes.
 */
using System;
using System.Runtime;

namespace SharedComponents.EditorExtensions.PropertyDrawers.Vector3WorldPointInspector
{
	[AttributeUsage(AttributeTargets.Property)]
	public class WorldPointHandleAttribute : Attribute
	{
		/// <summary>
		/// Leaves every field at its default: colour all zero, scale 0, line flag false.
		/// </summary>
		public WorldPointHandleAttribute() { }
		/// <summary>
		/// This overload leaves m_scale at 0.
		/// </summary>
		public WorldPointHandleAttribute(bool drawLineBack, float red = 1, float green = 1, float blue = 1, float alpha = 1f)
		{
			m_drawLine = drawLineBack;
			// The cast truncates, so red 0.5 becomes 127.5 and then 127.
			m_red = (byte)(red * 255);
			m_green = (byte)(green * 255);
			m_blue = (byte)(blue * 255);
			m_alpha = (byte)(alpha * 255);
			
		}
		public WorldPointHandleAttribute(float scale, bool drawLineBack = true, float red = 1, float green = 1, float blue = 1, float alpha = 1f)
		{
			m_drawLine = drawLineBack;
			m_red = (byte)(red * 255);
			m_green = (byte)(green * 255);
			m_blue = (byte)(blue * 255);
			m_alpha = (byte)(alpha * 255);
			m_scale = scale;
		}
		
        public byte m_red;
        public byte m_green;
        public byte m_blue;
        public byte m_alpha;
        public float m_scale;
        public bool m_drawLine;
    }
}
