/*
 * Wraps a native object as an engine system that can also be disposed and can expose a native
 * pointer. Three cdecl imports construct, register and destruct the native object, which is
 * addressed by a pointer kept in self. That pointer sits alongside a disposing callback, an
 * auto-destroy flag and a disposed flag. The method bodies shown here are empty, so the lifecycle
 * hooks and dispose calls return without effect.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ixtarex.Engine;
using Ixtarex.Util;

namespace FairPlayFramework;

public class FairPlaySystem : ISystem, IDisposable, INativeReference
{
    [DllImport("__Internal", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static extern void FairPlaySystem_Destruct(IntPtr self);

    [DllImport("__Internal", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static extern IntPtr FairPlaySystem_Construct();

    /// <summary>
    /// U1 marshals the return value as one byte, matching a native C++ bool rather than the
    /// four-byte default.
    /// </summary>
    [DllImport("__Internal", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool FairPlaySystem_Register(IntPtr self);

    [Ixtarex.Templates.TemplateIgnore(true)]
    private IntPtr self;

    private Action onDisposing;

    private bool autoDestroy;

    private bool disposed;

    [PreserveAttribute]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public FairPlaySystem()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnCreate()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnUpdate(double dt)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnDestroy()
    {
    }

	/// <summary>
	/// Explicit implementation, reachable only through an INativeReference reference; it returns
	/// IntPtr.Zero rather than the self field.
	/// </summary>
	[Ixtarex.Templates.TemplateIgnore(true)]
    IntPtr INativeReference.Self
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return default;
        }
    }
	
    protected event Action Disposing
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        add
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        remove
        {
        }
    }

    /// <summary>
    /// autoDestroy defaults to true when callers pass only the pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected void InitSelf(IntPtr _self, bool autoDestroy = true)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void CloseHandle()
    {
    }

    /// <summary>
    /// Calls made through an IDisposable reference, such as a using statement, bind here rather
    /// than to the public Dispose below.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    void IDisposable.Dispose()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Dispose()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void Dispose2(bool disposing)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void ConstructNative()
    {
    }
}
