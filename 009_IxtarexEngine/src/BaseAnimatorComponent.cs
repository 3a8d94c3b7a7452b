/*
 * Bridges a native animator to managed event handlers. The static constructor hands two callbacks
 * to native code once. Each instance then builds its native counterpart, takes the next counter
 * value as its uid and is entered in a shared uid map. Native code later calls back with a uid,
 * either to dispatch an event or to drop that uid from the map. A dispatched event reaches that
 * instance's handlers and then the global ones.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Logs;
using Ixtarex.Sequences;
using System.Runtime.InteropServices;
using MonoTouch;
using System.Runtime.CompilerServices;
using Ixtarex.Util;
using Ixtarex.Aspects;
using System.Collections.Concurrent;
using Ixtarex.Templates;

namespace Ixtarex.Engine
{
	[Scriptable]
	[ComponentAttribute("Graphics/Base Animator", true)]
	public partial class BaseAnimatorComponent : Component, IDisposable, INativeReference, IFastAccess
	{
		/// Delegates

		public delegate void DispatchEventCallback(int uid, string eventName, float elapsedTime);
		public delegate void UnregisterUidCallback(int uid);

		/// <summary>
		/// Next uid to hand out. It starts at 0 and each instance constructor advances it by one.
		/// </summary>
		private static int UidCounter = 0;
		private static ConcurrentDictionary<int, BaseAnimatorComponent> InstanceByUid = new ConcurrentDictionary<int, BaseAnimatorComponent>();
		/// <summary>
		/// The callback delegates live in static fields, so they stay reachable for as long as the
		/// type is loaded and native code can keep calling them.
		/// </summary>
		private static UnregisterUidCallback UnregisterUidCallbackDelegate = UnregisterUid;

		/// <summary>
		/// Launched each time the animator dispatch an event.
		/// You can subscribe for one BaseAnimatorComponent (this event) or for all of them (GlobalEventHandler).
		/// </summary>
		[Scriptable]
		public event AnimatorEventHandler EventHandlers
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				eventHandlers += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				eventHandlers -= value;
			}
		}

		/// <summary>
		/// Launched each time any animator dispatch an event.
		/// If you only want to know which animations are playing in your world, this is what you need.
		/// </summary>
		public static event AnimatorEventHandler GlobalEventHandler
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				globalEventHandler += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				globalEventHandler -= value;
			}
		}

		private AnimatorEventHandler eventHandlers;
		private static AnimatorEventHandler globalEventHandler;

		private static DispatchEventCallback DispatchEventCallbackDelegate = DispatchEvent;

		[MonoPInvokeCallback(typeof(UnregisterUidCallback))]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void UnregisterUid(int uid)
		{
			// Removing an unknown uid does nothing. Once a uid is removed, later dispatches for it
			// reach only the global handlers.
			InstanceByUid.TryRemove(uid, out var instance);
		}

		[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void BaseAnimatorComponent_Destruct(System.IntPtr self);

		[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern System.IntPtr BaseAnimatorComponent_Construct();

		[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void BaseAnimatorComponent_SetUid(nint self, int uid);

		[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern int BaseAnimatorComponent_GetUid(nint self);

		[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void BaseAnimatorComponent_SetCallbacks(UnregisterUidCallback unregisterUid, DispatchEventCallback dispatchEvent);

		[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void BaseAnimatorComponent_UpdateAnimatorBindings_private(System.IntPtr colladaRoot);

		[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern int BaseAnimatorComponent_GetEventTimeByName_private(System.IntPtr colladaRoot, String eventName);

		[MethodImpl(MethodImplOptions.NoInlining)]
		[MonoPInvokeCallback(typeof(DispatchEventCallback))]
		private static void DispatchEvent(int uid, string eventName, float elapsedTime)
		{
			// An instance found in the map gets its handlers invoked with its GameObject as
			// sender. Global handlers then run with a null sender. Each call builds its own
			// AnimatorEventArgs from the same string and time.
			if(InstanceByUid.TryGetValue(uid, out var instance))
				instance.eventHandlers?.Invoke(instance.GameObject, new AnimatorEventArgs(eventName, elapsedTime));

			globalEventHandler?.Invoke(null, new AnimatorEventArgs(eventName, elapsedTime));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static BaseAnimatorComponent()
		{
			// Runs once, before the first instance is created or a static member is used, so
			// native code has both callbacks before any native animator exists.
			BaseAnimatorComponent_SetCallbacks(UnregisterUidCallbackDelegate, DispatchEventCallbackDelegate);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BaseAnimatorComponent()
		{
			InitSelf(BaseAnimatorComponent_Construct());

			// The native object is created first so its uid can be set. The same counter value
			// then keys the map before the counter advances: the first instance gets uid 0 and the
			// next one gets 1.
			SetUid(UidCounter);
			InstanceByUid.TryAdd(UidCounter++, this);
		}

		/// <summary>
		/// Update animations bindings
		/// This will rematch animation bindings to the targets indicated in the collada file.
		/// Usefull to apply animation from one collada skeleton to another.
		/// </summary>
		/// <param name="colladaRoot">The GameObject holding the reference to the animation bindings</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void UpdateAnimatorBindings(GameObject colladaRoot)
		{
			// Passes the GameObject's native handle, so a null colladaRoot throws before native
			// code is reached.
			UpdateAnimatorBindings_private(colladaRoot.Self);
		}
	}
}
