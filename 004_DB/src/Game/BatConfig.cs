/*
 * Holds bat tuning as an engine component: swing duration and arc, bunt arc, and two matching sets
 * of hit-region sizes, one for a full swing and one for a bunt. Each set has a dead zone from the
 * batter, handle, inside, sweet spot and outside radii, and a length. Values arrive through
 * write-only properties or through the explicit IFastAccess.SetFastValue token entry point, backed
 * by a static FastTokenKey map that every instance shares. EnableBatMesh and DisableBatMesh are
 * the public switches, and the protected SetBatMeshEnabled takes the flag directly.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using System.Collections.Generic;
using System.ComponentModel;
using Component = Ixtarex.Engine.Component;
using System.Runtime.CompilerServices;

namespace Game
{
	public class BatConfig : Component, IFastAccess
	{
		/// <summary>
		/// These names are consts because attribute arguments must be compile-time constants; they
		/// group the swing and bunt region properties under two headings in a property grid.
		/// </summary>
		private const string SWING_HIT_REGION_CATEGORY = "SwingHitRegion";

		private const string BUNT_HIT_REGION_CATEGORY = "BuntHitRegion";

		private float swingDuration;

		private float swingDegrees;

		private float buntDegrees;

		private float deadZoneFromBatter;

		private float handleRadius;

		private float insideHitRadius;

		private float sweetSpotRadius;

		private float outsideHitRadius;

		private float length;

		private float buntDeadZoneFromBatter;

		private float buntHandleRadius;

		private float buntInsideHitRadius;

		private float buntSweetSpotRadius;

		private float buntOutsideHitRadius;

		private float buntLength;

		/// <summary>
		/// Static, so every BatConfig shares one map from FastTokenKey to an int.
		/// </summary>
		private static Dictionary<FastTokenKey, int> __FastAccessMap;

		public float SwingDuration
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float SwingDegrees
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float BuntDegrees
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[Category(SWING_HIT_REGION_CATEGORY)]
		public float DeadZoneFromBatter
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[Category(SWING_HIT_REGION_CATEGORY)]
		public float HandleRadius
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[Category(SWING_HIT_REGION_CATEGORY)]
		public float InsideHitRadius
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[Category(SWING_HIT_REGION_CATEGORY)]
		public float SweetSpotRadius
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[Category(SWING_HIT_REGION_CATEGORY)]
		public float OutsideHitRadius
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[Category(SWING_HIT_REGION_CATEGORY)]
		public float Length
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		/// <summary>
		/// Get-only auto-property: only a constructor or an initializer can assign it, whereas
		/// callers set Length directly.
		/// </summary>
		public float LengthSquared
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		[Category(BUNT_HIT_REGION_CATEGORY)]
		public float BuntDeadZoneFromBatter
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[Category(BUNT_HIT_REGION_CATEGORY)]
		public float BuntHandleRadius
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[Category(BUNT_HIT_REGION_CATEGORY)]
		public float BuntInsideHitRadius
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[Category(BUNT_HIT_REGION_CATEGORY)]
		public float BuntSweetSpotRadius
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[Category(BUNT_HIT_REGION_CATEGORY)]
		public float BuntOutsideHitRadius
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[Category(BUNT_HIT_REGION_CATEGORY)]
		public float BuntLength
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		/// <summary>
		/// Get-only like LengthSquared, so callers set BuntLength and can only read this value.
		/// </summary>
		public float BuntLengthSquared
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		/// <summary>
		/// HalfSwingDegrees and HalfBuntDegrees have no setter, so callers cannot write them
		/// alongside SwingDegrees and BuntDegrees.
		/// </summary>
		public float HalfSwingDegrees
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public float HalfBuntDegrees
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		/// <summary>
		/// Explicit interface implementation, reachable only through an IFastAccess reference, not
		/// through a BatConfig variable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BatConfig()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EnableBatMesh()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DisableBatMesh()
		{
		}

		/// <summary>
		/// Protected, so derived classes can set the mesh state with one flag, while outside code
		/// uses the two public methods.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void SetBatMeshEnabled(bool enabled)
		{
		}
	}
}
