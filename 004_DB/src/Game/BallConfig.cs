/*
 * Holds ball tuning as an engine component: a radius, a prop object, two dampening percents with
 * an angle for each, a reflection threshold and three fumble values. Values come in through
 * write-only public properties, or through the explicit IFastAccess.SetFastValue entry point,
 * which takes an integer token, a level and a boxed value. A static map from FastTokenKey to int
 * is shared by every instance.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Game
{
	public class BallConfig : Component, IFastAccess
	{
		private float ballRadius;

		private GameObject baseballPropObject;

		private float maxDampeningPercent;

		private float minDampeningPercent;

		private float angleForMaxDampening;

		private float angleForMinDampening;

		private float reflectionThreshold;

		private float fumbleDeviation;

		private float fumbleMinBounce;

		private float fumbleMaxBounce;

		/// <summary>
		/// Static, so one map serves every BallConfig; as a reference field it stays null until
		/// something assigns it.
		/// </summary>
		private static Dictionary<FastTokenKey, int> __FastAccessMap;

		public float BallRadius
		{
			// NoInlining stops the JIT from folding this accessor into its callers, so each set
			// stays a real call.
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public GameObject BaseballPropObject
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float MaxDampeningPercent
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float MinDampeningPercent
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float AngleForMaxDampening
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float AngleForMinDampening
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float ReflectionThreshold
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		/// <summary>
		/// Get-only auto-property: it can be assigned only in a constructor or an initializer, and
		/// callers can only read it.
		/// </summary>
		public float ReflectionThresholdSquared
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public float FumbleDeviation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float FumbleMinBounce
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public float FumbleMaxBounce
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public Vector3 MeshRotationOnStep
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		/// <summary>
		/// Explicit interface implementation, so it can be reached only through an IFastAccess
		/// reference, not through a BallConfig variable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BallConfig()
		{
		}
	}
}
