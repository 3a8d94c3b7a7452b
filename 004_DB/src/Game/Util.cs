using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using Ixtarex.Engine;
using JetBrains.Annotations;

namespace Game
{
	/// <summary>
	/// Holds shared helpers and nested utility types used across the game.
	/// </summary>
	public class Util
	{
		/// <summary>
		/// Static, so one counter is shared by the whole process.
		/// </summary>
		private static Int32 s_EventIdCount;

		/// <summary>
		/// splineVisual is passed by ref, so the caller's variable itself can be replaced, not just
		/// the object it points to.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void UpdateSplineVisualCutoffMaxLimit(
			OnlineMessageHandler messageHandler,
			ref SharedComponents.Component.BezierCurveRender splineVisual,
			SharedComponents.Component.BezierCurve spline,
			Plane plane,
			Single radiusCheck,
			Single cutoffThreshold)
		{
		}

		#region TimeTracker

		/// <summary>
		/// A utility class to keep track of a timer.
		/// This allows for a few ways to update the timer.
		/// 1. Manual setting the current time.
		/// 2. Setting to use frames and have it incremented by one each frame.
		/// 3. Way to attach a callback on a time reached.
		/// </summary>
		public class TimeTracker
		{
			/// <summary>
			/// Static: every TimeTracker shares one update method, so setting UpdateMethod changes
			/// all timers at once.
			/// </summary>
			private static TimeUpdateMethod s_updateMethod;

			public const Single SecondsPerHour = 3600f;
			public const Single SecondsPerDay  = SecondsPerHour * 24;

			// An arbitrary but large number
			public const Single DefaultEndTime = SecondsPerDay * 10f;

			#region Private member variables
			private Single m_currentTime;
			private Single m_endTime;
			private Single m_previousRealtimeValue;

			private List<ExplicitTimeReachedCallbackArgs> m_timeCallbackRequests;
			private Boolean m_isTimeUp;
			#endregion

			#region Properties

			/// <summary>
			/// Write-only, so the current update method cannot be read back through this property.
			/// </summary>
			public static TimeUpdateMethod UpdateMethod { [MethodImpl(MethodImplOptions.NoInlining)][UsedImplicitly] set { s_updateMethod = value; } }
			#endregion

			public Boolean IsTimeUp { get { return m_isTimeUp; } [MethodImpl(MethodImplOptions.NoInlining)][UsedImplicitly] private set { m_isTimeUp = value; } }
			public Single CurrentTime { [MethodImpl(MethodImplOptions.NoInlining)][UsedImplicitly] set { m_currentTime = value; } }
			public Single RemainingTime { [MethodImpl(MethodImplOptions.NoInlining)][UsedImplicitly] get; }
			public Single FinishTime { [MethodImpl(MethodImplOptions.NoInlining)][UsedImplicitly] set { m_endTime = value; } }
			public Single CompletionPercentage { [MethodImpl(MethodImplOptions.NoInlining)][UsedImplicitly] set { } }

			#region Constructor

			[MethodImpl(MethodImplOptions.NoInlining)]
			public TimeTracker()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public TimeTracker(Single totalWaitTime)
			{
			}
			#endregion

			#region Getters/Setters

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Init(Single totalWaitTime, Boolean removeAllTimeRequestCallbacks = false)
			{
			}
			#endregion

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void ForceTimerFinish()
			{
			}

			#region Time reset methods

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Reset()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Reset(Single newWaitTimer)
			{
			}
			#endregion

			#region Callback registration / deregistration methods (time-based and percentage-based)

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void RegisterCallbackForSpecifiedTime(Single timeToInvoke, GenericCallback functionToInvoke)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void RegisterCallbackForSpecifiedProgressPoint(Single progressPointToInvoke, GenericCallback functionToInvoke)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void DeregisterCallback(GenericCallback functionToDeregister)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void ResetCallbacks()
			{
			}
			#endregion

			#region Private Update Methods

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void UpdateCallbacks()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void RefreshCallbacks()
			{
			}
			#endregion

			#region Nested Type: ExplicitTimeArgs

			/// <summary>
			/// Helper class to store explicit time request callback arguments.
			/// </summary>
			private class ExplicitTimeReachedCallbackArgs
			{
				/// <summary>
				/// Each request carries its own hasReachedTime flag, so requests are tracked one by
				/// one rather than through the timer's m_isTimeUp.
				/// </summary>
				public Single timeToReach;
				public Boolean hasReachedTime;
				public GenericCallback callback;
			}
			#endregion

			#region Nested Type: TimeUpdateMethod

			/// <summary>
			/// Different ways of updating the timer.
			/// </summary>
			public enum TimeUpdateMethod
			{
				/// <summary>
				/// FrameBased has value 0. An unset TimeUpdateMethod, including s_updateMethod
				/// before UpdateMethod is assigned, therefore reads as FrameBased.
				/// </summary>
				FrameBased,             ///< Frame based.
				DeltaTimeBased,         ///< Any time based update with unity's smoothing.
				RealTimeBased           ///< Update using Time.realtimeSinceStartup.
			}
			#endregion
		}
		#endregion

		#region DropOutStack

		/// <summary>
		/// A class to store the values of Q amount at a time, dropping out older values when new values are added.
		/// An example use is to always keep the distance from X values of the last position, such as always getting the displacement from
		/// when the object was 0.5 seconds ago.
		/// </summary>
		/// <typeparam name="T">The type to store, this would likely be Vector3 but can be anything including a custom type.</typeparam>
		public class DropOutStack<T>
		{
			private Int32 m_sizeLimit;
			/// <summary>
			/// Array of a reference type: each slot is null until a ValueResult instance is stored
			/// in it.
			/// </summary>
			private ValueResult[] m_items;
			private Int32 m_currentSize;

			#region ValueResultClass

			/// <summary>
			/// A class to store each entry and optionally the time it was added.  This means values can be decayed over time using the time this
			/// class holds.  So for example, if storing Vector3 for the last X values, it would do different than X last frame values.  For example,
			/// it could store the movement direction (or any other property) so that when projectiles move, a decaying factor is applied to say the
			/// direction so same other logic can be decayed over time.
			/// </summary>
			public class ValueResult
			{
				/// <summary>
				/// Defaults to 0 when an entry is created without a time.
				/// </summary>
				public Single timeReceived;
				public T value;
			}
			#endregion

			#region Properties

			/// <summary>
			/// The size limit can only be changed from inside DropOutStack.
			/// </summary>
			public Int32 SizeLimit { get { return m_sizeLimit; } [MethodImpl(MethodImplOptions.NoInlining)][UsedImplicitly] private set { m_sizeLimit = value; } }
			public T[] Values { [MethodImpl(MethodImplOptions.NoInlining)][UsedImplicitly] get; }
			public ValueResult[] ValuesInfo { [MethodImpl(MethodImplOptions.NoInlining)][UsedImplicitly] get; }
			public Int32 CurrentSize { get { return m_currentSize; } [MethodImpl(MethodImplOptions.NoInlining)][UsedImplicitly] private set { m_currentSize = value; } }

			private Int32 CurrentIndex { [MethodImpl(MethodImplOptions.NoInlining)][UsedImplicitly] get; }
			#endregion

			#region Constructor

			[MethodImpl(MethodImplOptions.NoInlining)]
			public DropOutStack(Int32 capacity)
			{
			}
			#endregion

			#region Insertion Methods

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Push(T item)
			{
			}
			#endregion
		}
		#endregion

		#region Stats
		/// <summary>
		/// Value type, so each copy holds its own three times.
		/// </summary>
		public struct CatchTimeArgs
		{
			public Single lastUpBounceTime;
			public Single earliestCatchableTime;
			public Single easyCatchTime;
		}
		#endregion

		/// <summary>
		/// Member values match the number of results: NoResult 0, OneResult 1, TwoResults 2.
		/// Casting to int gives the count, and an unset value reads as NoResult.
		/// </summary>
		public enum QuadraticResult
		{
			NoResult,
			OneResult,
			TwoResults
		}

		/// <summary>
		/// Key-value based class that can be serialized
		/// </summary>
		[Serializable]
		public class SerializableDictionary<TKey, TValue>
		{
			private List<StoredDataInfo> m_storedData;

			#region Properties
			/// <summary>
			/// Assigning StoredData swaps in the caller's list as the backing storage.
			/// </summary>
			public List<StoredDataInfo> StoredData { [MethodImpl(MethodImplOptions.NoInlining)][UsedImplicitly] set { m_storedData = value; } }
			public Int32 Count { [MethodImpl(MethodImplOptions.NoInlining)][UsedImplicitly] get; }

			public List<TKey> Keys { [MethodImpl(MethodImplOptions.NoInlining)][UsedImplicitly] get; }
			public List<TValue> Values { [MethodImpl(MethodImplOptions.NoInlining)][UsedImplicitly] get; }

			public TValue this[TKey key]
			{
				[MethodImpl(MethodImplOptions.NoInlining)][UsedImplicitly] set { }
			}
			#endregion

			#region Public functions

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Add(TKey key, TValue value)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Clear()
			{
			}
			#endregion

			#region Nested Type: StoredDataInfo

			/// <summary>
			/// Key and value are public fields, so entries can be edited directly through
			/// StoredData.
			/// </summary>
			public class StoredDataInfo
			{
				public TKey key;
				public TValue value;
			}
			#endregion
		}
	}
}
