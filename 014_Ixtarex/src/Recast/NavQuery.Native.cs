/*
 * Wraps a native navigation query behind a managed handle. The constructor has the native library
 * create a query from a nav mesh component's native pointer and stores it through InitSelf. Each
 * public member then passes that pointer to a DllImport function. The path getters take only the
 * handle, so their values come from state held in the native object. Disposing releases the native
 * object once, while the finalizer only prints a warning.
 */
using System;
using System.Runtime.InteropServices;
using Ixtarex.Engine;
using Ixtarex.Templates;
using NetAction = System.Action;
using System.Collections.Generic;

namespace Ixtarex.Recast {
  public class NavQuery : IDisposable, INativeReference  {
    public NavQuery(NavMeshComponent navMesh) {
      // The cast reaches the explicitly implemented Self, which gives the nav mesh's native
      // pointer.
      ConstructNative(((INativeReference)navMesh).Self);
    }

    [DllImport("NativeRecast", CallingConvention=CallingConvention.Cdecl)]
    private static extern void NavQuery_Destruct(IntPtr self);

    [DllImport("NativeRecast", CallingConvention=CallingConvention.Cdecl)]
    private static extern IntPtr NavQuery_Construct(IntPtr navMeshComponent);
    [DllImport("NativeRecast", CallingConvention=CallingConvention.Cdecl)]
    private static extern void NavQuery_SetIncludeFlags(IntPtr self, int flags);
    /// <summary>
    /// U1 marshals the native bool as a single byte rather than the default four-byte BOOL.
    /// </summary>
    [DllImport("NativeRecast", CallingConvention=CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool NavQuery_ComputePath(IntPtr self, IntPtr start, IntPtr end, int maxPoints);
    [DllImport("NativeRecast", CallingConvention=CallingConvention.Cdecl)]
    private static extern int NavQuery_GetPathPointCount(IntPtr self);
    [DllImport("NativeRecast", CallingConvention=CallingConvention.Cdecl)]
    private static extern void NavQuery_GetPathPoint(IntPtr self, int i, IntPtr ret);

    [DllImport("NativeRecast", CallingConvention=CallingConvention.Cdecl)]
    private static extern int NavQuery_GetPathSegmentArea(IntPtr self, int i);
    [DllImport("NativeRecast", CallingConvention=CallingConvention.Cdecl)]
    private static extern float NavQuery_GetPathLength(IntPtr self);
    [DllImport("NativeRecast", CallingConvention=CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    private static extern bool NavQuery_GetPathFound(IntPtr self);

    /// <summary>
    /// When false, CloseHandle never calls NavQuery_Destruct and never zeroes self, so the native
    /// object is left to another owner.
    /// </summary>
    private bool autoDestroy = true;

    [TemplateIgnore(true)]
    IntPtr INativeReference.Self {
      get { 
        // Every member goes through this check. After Dispose has zeroed the handle, any call logs
        // and then throws ObjectDisposedException.
        if (self == IntPtr.Zero) {
          var err = string.Format("Object {0} is disposed.", GetType().Name);
          Log.Error(err, null, null, new System.ObjectDisposedException(err), "c:\\.jenkins\\workspace\\RecastRoot-updsdk\\Frameworks\\Source\\Recast\\Managed\\Native\\Generated\\NavQuery.Native.cs", "Self", 31);
          throw new System.ObjectDisposedException(err);
        }
        return self; 
      }
    }

    [TemplateIgnore(true)]
    IntPtr self;

    protected event NetAction Disposing;

    bool disposed = false;

    /// <summary>
    /// Suppressing finalization for handles this object does not own means the not-disposed warning
    /// is never printed for them.
    /// </summary>
    protected void InitSelf(IntPtr _self, bool autoDestroy = true)  {
      this.self = _self;
      this.autoDestroy = autoDestroy;
      if (!autoDestroy) {
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// Zeroing self after destruction makes a second call a no-op and makes later use of Self
    /// throw.
    /// </summary>
    private void CloseHandle() { 
      if (self != IntPtr.Zero && autoDestroy) {
        NavQuery_Destruct(self);
        self = IntPtr.Zero;
      }
    }

    void IDisposable.Dispose() {
      Dispose2(true);
      GC.SuppressFinalize(this);
    }

    public void Dispose() {
        ((IDisposable)this).Dispose();
    }

    /// <summary>
    /// The disposed flag turns repeated calls into no-ops. Disposing is raised only on explicit
    /// disposal, and it is copied to a local so an unsubscribe between the null check and the call
    /// cannot null it.
    /// </summary>
    protected virtual void Dispose2(bool disposing) {
      if (!disposed) {
        if (disposing) {
          var disposingHandler = Disposing;
          if (disposingHandler != null) {
            disposingHandler();
          }
        }
        
        CloseHandle();
        disposed = true;
      }
    }

    /// <summary>
    /// This does not call Dispose2, so the native object is released only through Dispose.
    /// </summary>
    ~NavQuery() {
      Console.WriteLine("WARNING: Object of type NavQuery was not disposed");
    }

    protected virtual void ConstructNative(IntPtr navMeshComponent) {
      // The default autoDestroy of true makes this object the owner that destroys the native
      // query.
      InitSelf(NavQuery_Construct(navMeshComponent));
    }

    public void SetIncludeFlags(int flags) {
      NavQuery_SetIncludeFlags(((INativeReference)this).Self, flags);
    }

    /// <summary>
    /// The copied arguments live on the stack, so their addresses stay fixed for the native call;
    /// results are read back through the getters below.
    /// </summary>
    public bool ComputePath(Vector3 start, Vector3 end, int maxPoints) {
      unsafe {
        { 
          Vector3* _start = &start;
            Vector3* _end = &end;
              {
                return NavQuery_ComputePath(((INativeReference)this).Self, (IntPtr)_start, (IntPtr)_end, maxPoints);
              }
        }
      }
    }

    public Vector3 GetPathPoint(int i) {
      unsafe {
        { 
          // The local starts as the zero vector, and the native call fills it through its address
          // without any pinning.
          Vector3 ret_value = default (Vector3);
          {
            IntPtr ret = (IntPtr)(&ret_value);
            NavQuery_GetPathPoint(((INativeReference)this).Self, i, ret);
            return ret_value;
          }
        }
      }
    }

    public int GetPathSegmentArea(int i) {
      return NavQuery_GetPathSegmentArea(((INativeReference)this).Self, i);
    }

    /// <summary>
    /// Each read is a separate native call and is not cached.
    /// </summary>
    public int PathPointCount {
      get {
        return NavQuery_GetPathPointCount(((INativeReference)this).Self);
      }
    }

    public float PathLength {
      get {
        return NavQuery_GetPathLength(((INativeReference)this).Self);
      }
    }

    public bool PathFound {
      get {
        return NavQuery_GetPathFound(((INativeReference)this).Self);
      }
    }

    public IEnumerable<Vector3> PathPoints {
      get {
        // PathPointCount is re-read on every step. With three points, that is four count calls and
        // three point calls, and a ComputePath run mid-enumeration changes the points that remain.
        for (int i = 0; i < PathPointCount; i++) {
          yield return GetPathPoint(i);
        }
      }
    }

  }
}
