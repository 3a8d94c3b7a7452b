/*
 * A property attribute storing a radius, an RGBA colour converted to bytes, and a line-back flag;
 * the defaults give radius 1, opaque red and a drawn line.
 */
using Ixtarex.Util;
using Ixtarex.Sequences;
using System;
namespace SharedComponents.PropertyDrawers
{
	[AttributeUsage(AttributeTargets.Property)]
	public class WorldPointAttribute : Attribute
	{
		public WorldPointAttribute(float radious = 1f, bool homeLine = true, float r = 1f, float g = 0f, float b = 0f, float a = 1f)
		{
			Radious = radious;
			// The cast truncates, so g 0.25 gives 63.75 and then 63.
			ColourR = (byte)(r * 255);
			ColourG = (byte)(g * 255);
			ColourB = (byte)(b * 255);
			ColourA = (byte)(a * 255);
			DrawLineBack = homeLine;
		}
		
		public float Radious { get; private set; }
		public byte ColourR { get; private set; }
		public byte ColourG { get; private set; }
		public byte ColourB { get; private set; }
		public byte ColourA { get; private set; }
		public bool DrawLineBack { get; private set; }
	}
}
