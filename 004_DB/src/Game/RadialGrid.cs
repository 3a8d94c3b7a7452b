/*
 * Describes a grid by a cone angle, a count of cone segments, a radial distance and a count of
 * radial segments. It is marked Serializable so that its instances can be serialized with whatever
 * holds them.
 */
using Ixtarex.Engine;
using System;
using System.Runtime.CompilerServices;

namespace Game
{
	[Serializable]
	public class RadialGrid
	{
		private int coneSegments;

		private float radialDistance;

		private int radialSegments;

		public Angle ConeAngle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public int ConeSegments
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float RadialDistance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		/// <summary>
		/// RadialDistanceSquared and RadialSpacing are get-only, so callers set the four inputs and
		/// can only read these two values.
		/// </summary>
		public float RadialDistanceSquared
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public int RadialSegments
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float RadialSpacing
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RadialGrid()
		{
		}
	}
}
