/*
 * Binds a native sound engine, linked into the same binary, to managed code through P/Invoke entry
 * points on "__Internal" using the Cdecl convention, and exposes them as static methods on one
 * class. Calls run in both directions: managed callers pass handles, positions and variable values
 * down, and the register functions hand the native side managed delegates for logging, file access
 * and TCP sockets. Engine objects are named by ulong aliases, so contexts, actors, listeners and
 * parameters all share one type and the compiler cannot tell them apart. Static dictionaries map
 * editor labels to GUIDs and hold variable, state-set and context lookups, while each instance
 * carries one native pointer exposed through INativeReference.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ixtarex.Templates;
using Ixtarex.Engine;
using Ixtarex.Engine.Math;
using Ixtarex.Sequences;
using System.Security.Cryptography;
using Ixtarex.Logs;
using System.Net.Sockets;
using Newtonsoft.Json;
using System.Collections.Generic;
using AudioContextId = System.UInt64;
using GlobalActorId = System.UInt64;
using ListenerId = System.UInt64;
using ParametersMask = System.UInt64;
using ParameterId = System.UInt64;


namespace Ixtarex.VSS
{
  public partial class VoxSoundSystemFramework : IDisposable, INativeReference
  {
    /// <summary>
    /// Signature the native side uses to report a log line; RegisterLogCallbacks takes a delegate
    /// of this type, and NativeLog is the static method that fits it.
    /// </summary>
    public delegate void LogFunc(string tag, LogLevel errorLevel, string message);
    /// <summary>
    /// MonoPInvokeCallback marks this static method as a target that native code may call back
    /// into, which ahead-of-time compiled Mono builds require for reverse P/Invoke. It passes the
    /// category, level and text unchanged to DebugLog.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [MonoTouch.MonoPInvokeCallback(typeof(LogFunc))]
    static void NativeLog(string category, LogLevel errorLevel, string log)
    {
        VoxSoundSystemFramework.DebugLog(category, errorLevel, log);
    }

    /// <summary>
    /// Crosses the native boundary as its underlying int, so the numbering must match the native
    /// side: Invalid is -1, then Debug 0, Info 1, Warning 2, Error 3, Fatal 4 and None 5.
    /// </summary>
    public enum LogLevel
    {
        Invalid = -1,
        Debug,
        Info,
        Warning,
        Error,
        Fatal,
        None
    }

    /// <summary>
    /// Native code keeps only a raw function pointer, and that pointer does not keep a delegate
    /// alive. Holding the delegate in a static field keeps it reachable for the life of the
    /// process, so the garbage collector cannot free it while native code may still call the
    /// pointer.
    /// </summary>
    private static LogFunc NativeLogDelegate = NativeLog;
    /// <summary>
    /// File-system callback signatures. Open returns an opaque handle as nint, and every other file
    /// delegate takes that handle back as its first argument. Buffers travel as raw nint pointers
    /// with a uint size, so the managed side reads or writes unmanaged memory directly.
    /// </summary>
    public delegate nint /* void* */ FileSystemOpenFileFunc(string filename, int openMode);
    public delegate void FileSystemCloseFileFunc(nint file);
    public delegate int FileReadFunc(nint /* void* */ file, nint outBuffer, uint readSize);
    public delegate int FileWriteFunc(nint /* void* */ file, nint inBuffer, uint writeSize);
    public delegate int FileSeekFunc(nint /* void* */ file, int offset, int seekMode);
    public delegate int FileTellFunc(nint /* void* */ file);
    public delegate int FileGetSizeFunc(nint /* void* */ file);

    /// <summary>
    /// Takes IntPtr while the delegate type says nint; both share one runtime type, so the method
    /// still fits FileSystemCloseFileFunc. It passes the handle to CloseFile_Internal.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [MonoTouch.MonoPInvokeCallback(typeof(FileSystemCloseFileFunc))]
    static void CloseFile(IntPtr file) {
        CloseFile_Internal(file);
    }

    /// <summary>
    /// TCP callback signatures: the create and accept functions return an nint handle, and the
    /// remaining listener and client delegates receive that handle back.
    /// </summary>
    public delegate nint TcpListenerCreateFunc();
    public delegate void TcpListenerDestroyFunc(nint tcpListener);
    /// <summary>
    /// Static, attribute-marked wrapper so that native code can call it after ahead-of-time
    /// compilation; it forwards the listener handle to TcpListenerDestroy_Internal.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [MonoTouch.MonoPInvokeCallback(typeof(TcpListenerDestroyFunc))]
    static void TcpListenerDestroy(IntPtr tcpListener) {
        TcpListenerDestroy_Internal(tcpListener);
    }
    public delegate bool TcpListenerListenFunc(nint tcpListener, string host, int port);
    public delegate nint TcpListenerAcceptFunc(nint tcpListener);
    public delegate void TcpClientCloseFunc(nint tcpClient);
    /// <summary>
    /// Same pattern as the listener destroy callback: a static method fit for ahead-of-time reverse
    /// P/Invoke that hands the client handle to TcpClientClose_Internal.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [MonoTouch.MonoPInvokeCallback(typeof(TcpClientCloseFunc))]
    static void TcpClientClose(IntPtr tcpClient) {
        TcpClientClose_Internal(tcpClient);
    }
    public delegate bool TcpClientIsConnectedFunc(nint tcpClient);
    public delegate int TcpClientReadFunc(nint tcpClient, nint outBuffer, uint readSize);
    public delegate int TcpClientWriteFunc(nint tcpClient, nint inBuffer, uint writeSize);

    /// <summary>
    /// Static slots for the file-system callbacks. Like NativeLogDelegate, each stays reachable
    /// through its static field, which matters because native code holds only function pointers to
    /// them.
    /// </summary>
    private static FileSystemOpenFileFunc OpenFileDelegate;
    private static FileSystemCloseFileFunc CloseFileDelegate;
    private static FileReadFunc FileReadDelegate;
    private static FileWriteFunc FileWriteDelegate;
    private static FileSeekFunc FileSeekDelegate;
    private static FileTellFunc FileTellDelegate;
    private static FileGetSizeFunc FileGetSizeDelegate;

    /// <summary>
    /// Static slots for the TCP callbacks, kept reachable for the same reason as the file-system
    /// ones.
    /// </summary>
    private static TcpListenerCreateFunc TcpListenerCreateDelegate;
    private static TcpListenerDestroyFunc TcpListenerDestroyDelegate;
    private static TcpListenerListenFunc TcpListenerListenDelegate;
    private static TcpListenerAcceptFunc TcpListenerAcceptDelegate;
    private static TcpClientCloseFunc TcpClientCloseDelegate;
    private static TcpClientIsConnectedFunc TcpClientIsConnectedDelegate;
    private static TcpClientReadFunc TcpClientReadDelegate;
    private static TcpClientWriteFunc TcpClientWriteDelegate;

    private static nint s_tcpClientIdx = 0;
    private static nint s_tcpListnerIdx = 0;
    /// <summary>
    /// Handle tables keyed by nint, the type the TCP delegates pass around, so a handle coming back
    /// from native code can be looked up to its managed TcpClient or TcpListener. Both tables are
    /// static and shared by every instance.
    /// </summary>
    private static Dictionary<nint, TcpClient> s_tcpClientInstances = new Dictionary<nint, TcpClient>();
    private static Dictionary<nint, TcpListener> s_tcpListenerInstances = new Dictionary<nint, TcpListener>();

    /// <summary>
    /// Address of the native object this instance stands for. INativeReference.Self returns it, and
    /// VoxSoundSystemFramework_Destruct takes a pointer of the same kind.
    /// </summary>
    [TemplateIgnore(true)]
    private nint self;
    private Action disposingAction;
    /// <summary>
    /// Set through InitSelf, whose autoDestroy parameter defaults to true.
    /// </summary>
    private bool autoDestroy;
    private bool disposed;

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern void VoxSoundSystemFramework_Destruct(/* VoxSoundSystemFramework* */ nint self);

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern void VoxSoundSystemFramework_Commit();

    /// <summary>
    /// A C++ bool is one byte, while the default marshaling of a bool is a four-byte Win32 BOOL.
    /// MarshalAs U1 makes the two agree, and the same attribute appears on every bool that crosses
    /// this boundary.
    /// </summary>
    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: MarshalAs(UnmanagedType.U1)]
    static extern bool VoxSoundSystemFramework_RegisterLogCallbacks(
        LogFunc logFunc
    );

    /// <summary>
    /// Each delegate is marshaled to a native function pointer. Native code that keeps those
    /// pointers after the call depends on the managed delegates staying reachable afterwards.
    /// </summary>
    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: MarshalAs(UnmanagedType.U1)]
    static extern bool VoxSoundSystemFramework_RegisterFileSystemCallbacks(
        FileSystemOpenFileFunc fileSystemOpenFileFunc,
        FileSystemCloseFileFunc fileSystemCloseFileFunc,
        FileReadFunc fileReadFunc,
        FileWriteFunc fileWriteFunc,
        FileSeekFunc fileSeekFunc,
        FileTellFunc fileTellFunc,
        FileGetSizeFunc fileGetSizeFunc
    );

    /// <summary>
    /// Eight TCP callbacks registered in one call, in this order: create, destroy, listen and
    /// accept for the listener, then close, connection check, read and write for the client.
    /// </summary>
    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: MarshalAs(UnmanagedType.U1)]
    static extern bool VoxSoundSystemFramework_RegisterTcpSocketCallbacks(
        TcpListenerCreateFunc tcpListenerCreateFunc,
        TcpListenerDestroyFunc tcpListenerDestroyFunc,
        TcpListenerListenFunc tcpListenerListenFunc,
        TcpListenerAcceptFunc tcpListenerAcceptFunc,
        TcpClientCloseFunc tcpClientCloseFunc,
        TcpClientIsConnectedFunc tcpClientIsConnectedFunc,
        TcpClientReadFunc tcpClientReadFunc,
        TcpClientWriteFunc tcpClientWriteFunc
    );

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern void VoxSoundSystemFramework_SetEnabled([MarshalAs(UnmanagedType.U1)] bool enabled);

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern void VoxSoundSystemFramework_Initialize();

    /// <summary>
    /// Unlike Initialize, this entry point returns an int result to its caller.
    /// </summary>
    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern int VoxSoundSystemFramework_InitializeVss();

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern void VoxSoundSystemFramework_Shutdown();

    /// <summary>
    /// Both Android setters pass opaque pointers straight through, so the native side receives the
    /// raw values with no conversion.
    /// </summary>
    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern void VoxSoundSystemFramework_SetAndroidJavaVM(
        /* void* */ nint javaVM
    );

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern void VoxSoundSystemFramework_SetAndroidMainActivity(
        /* void* */ nint androidMainActivity
    );

    /// <summary>
    /// Takes the bank path as a marshaled string and returns a uint bank value, the same type
    /// UnloadDataBank later accepts.
    /// </summary>
    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern uint VoxSoundSystemFramework_LoadDataBank(
        string inBankFilePath
    );

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern void VoxSoundSystemFramework_UnloadDataBank(
        uint inDataBank
    );

    /// <summary>
    /// Results come back through caller-supplied pointers. outContextID must point at writable
    /// AudioContextId storage and outGlobalActorID at GlobalActorId storage, eight bytes each since
    /// both aliases are UInt64. The int return is separate from those outputs.
    /// </summary>
    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern int VoxSoundSystemFramework_CreateContext_private(
        /* AudioContextId* */ nint outContextID,
        /* GlobalActorId* */ nint outGlobalActorID
    );

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern void VoxSoundSystemFramework_DestroyContext_private(
        AudioContextId inContextID
    );

    /// <summary>
    /// Casting -1 to the unsigned 64-bit AudioContextId wraps to all bits set, 18446744073709551615
    /// or UInt64.MaxValue. The unchecked keyword allows that wrap in a constant expression; a
    /// checked conversion would fail to compile.
    /// </summary>
    public const AudioContextId invalidComponentId = unchecked((AudioContextId)(-1));

    /// <summary>
    /// Starts an action by GUID string for a given actor and returns an AudioContextId;
    /// StartActionFromLabel resolves a label to the GUID form that this takes.
    /// </summary>
    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern AudioContextId VoxSoundSystemFramework_StartAction(
        string inActionGUID,
        GlobalActorId inActorID
    );

    /// <summary>
    /// Variant that places the action at a position given as three floats, instead of tying it to
    /// an actor.
    /// </summary>
    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern AudioContextId VoxSoundSystemFramework_StartAction0(
        string inActionGUID,
        float x,
        float y,
        float z,
        AudioContextId inContextID // optional
    );

    /// <summary>
    /// Numbered suffixes give each overload its own exported symbol, since DllImport binds by
    /// method name by default and C exports cannot be overloaded. The four CreateActor forms differ
    /// by whether they take a template GUID, a label, or both.
    /// </summary>
    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern GlobalActorId VoxSoundSystemFramework_CreateActor(
        AudioContextId inContextID
    );

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern GlobalActorId VoxSoundSystemFramework_CreateActor0(
        string inActorTemplateGUID,
        AudioContextId inContextID
        // optional
    );

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern GlobalActorId VoxSoundSystemFramework_CreateActor1(
        AudioContextId inContextID,
        string inActorLabel
    );

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern GlobalActorId VoxSoundSystemFramework_CreateActor2(
        string inActorTemplateGUID,
        AudioContextId inContextID, // optional
        string inActorLabel // optional
    );

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern void VoxSoundSystemFramework_DestroyActor(
        GlobalActorId inActorId
    );

    /// <summary>
    /// Actor setters take three separate floats rather than a vector struct, so only blittable
    /// primitives cross the boundary.
    /// </summary>
    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern void VoxSoundSystemFramework_SetActorPosition(
        GlobalActorId inActorID,
        float x,
        float y,
        float z
    );

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern void VoxSoundSystemFramework_SetActorDirection(
        GlobalActorId inActorID,
        float x,
        float y,
        float z
    );

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern void VoxSoundSystemFramework_SetActorVelocity(
        GlobalActorId inActorID,
        float x,
        float y,
        float z
    );

    /// <summary>
    /// outListenerID must point at eight writable bytes, which receive the new ListenerId.
    /// </summary>
    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern int VoxSoundSystemFramework_CreateListener_private(
        /* ListenerId* */ nint outListenerID,
        /*optional*/ AudioContextId inContextId
    );

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern void VoxSoundSystemFramework_DestroyListener_private(
        ListenerId inListenerId
    );

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern void VoxSoundSystemFramework_SetListenerPosition(
        ListenerId inListenerID,
        float x,
        float y,
        float z
    );

    /// <summary>
    /// Orientation is two vectors, a front direction and then an up direction, each passed as three
    /// floats for six in total.
    /// </summary>
    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern void VoxSoundSystemFramework_SetListenerOrientation(
        ListenerId inListenerID,
        float front_x,
        float front_y,
        float front_z,
        float up_x,
        float up_y,
        float up_z
    );

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern void VoxSoundSystemFramework_SetListenerVelocity(
        ListenerId inListenerID,
        float x,
        float y,
        float z
    );

    /// <summary>
    /// The six SetVariable externs cover two ways of naming a variable, a uint id or a string name,
    /// times three value kinds: int, float and string. Numbering keeps their exported symbols
    /// distinct.
    /// </summary>
    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern void VoxSoundSystemFramework_SetVariable(
        uint inVariableId,
        int inIntValue,
        GlobalActorId objectId // optional
    );

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern void VoxSoundSystemFramework_SetVariable0(
        uint inVariableId,
        float inFloatValue,
        GlobalActorId objectId // optional
    );

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern void VoxSoundSystemFramework_SetVariable1(
        uint inVariableId,
        string inStringValue,
        GlobalActorId objectId // optional
    );

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern void VoxSoundSystemFramework_SetVariable2(
        string inVariableName,
        int inIntValue,
        GlobalActorId objectId // optional
    );

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern void VoxSoundSystemFramework_SetVariable3(
        string inVariableName,
        float inFloatValue,
        GlobalActorId objectId // optional
    );

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern void VoxSoundSystemFramework_SetVariable4(
        string inVariableName,
        string inStringValue,
        GlobalActorId objectId // optional
    );

    /// <summary>
    /// inContactID is declared as plain ulong instead of the AudioContextId alias, which is the
    /// same UInt64, so any context value passes unchanged. The mask travels as one 64-bit
    /// ParametersMask value.
    /// </summary>
    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: MarshalAs(UnmanagedType.U1)]
    static extern bool VoxSoundSystemFramework_AddExposedInternalParameters(
        /* AudioContextId */ ulong inContactID,
        string inExposedObjectGUID,
        ParametersMask inParametersMask
    );

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: MarshalAs(UnmanagedType.U1)]
    static extern bool VoxSoundSystemFramework_RemoveExposedInternalParameters(
        /* AudioContextId */ ulong inContactID,
        string inExposedObjectGUID,
        ParametersMask inParametersMask
    );

    /// <summary>
    /// outValue is a raw pointer to memory the native side writes into; the caller owns that memory
    /// and must keep it valid for the duration of the call.
    /// </summary>
    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: MarshalAs(UnmanagedType.U1)]
    static extern bool VoxSoundSystemFramework_GetExposedInternalParameterValue(
        AudioContextId inContactID,
        string inExposedObjectGUID,
        ParameterId inParameterId,
        /* InternalParameterValueStruct* */ // out
        nint outValue
    );

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern int VoxSoundSystemFramework_GetUserParametersCount();

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern int VoxSoundSystemFramework_GetUserParameterType(int index);

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern int VoxSoundSystemFramework_GetUserParameterDefinition(int index);

    /// <summary>
    /// Returns an nint rather than a string, so no automatic marshaling happens and the caller must
    /// read the pointer itself.
    /// </summary>
    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern nint VoxSoundSystemFramework_GetUserParameterValue(int index);

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern void VoxSoundSystemFramework_SetUserParameter(
        int definition,
        int type,
        string value
    );

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern int VoxSoundSystemFramework_SuspendEngine();

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern int VoxSoundSystemFramework_ResumeEngine();

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern int VoxSoundSystemFramework_AllowAudioRecording(
        [MarshalAs(UnmanagedType.U1)] bool isAudioRecordingAllowed
    );

    /// <summary>
    /// Setter and getter for the same flag, both marshaled as one-byte bools.
    /// </summary>
    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    static extern void VoxSoundSystemFramework_SetSoundWhileUnfocused(
        [MarshalAs(UnmanagedType.U1)] bool isAllowed
    );

    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    [return: MarshalAs(UnmanagedType.U1)]
    static extern bool VoxSoundSystemFramework_GetSoundWhileUnfocused();

    /// <summary>
    /// Label and GUID maps in both directions for actor templates, actions, containers and platform
    /// profiles. These eight have no initializer and stay null until assigned, so a lookup such as
    /// the one in StartActionFromLabel needs them populated first, or TryGetValue throws
    /// NullReferenceException.
    /// </summary>
    public static Dictionary<string, string> actorTemplateLabeltoGUID;
    public static Dictionary<string, string> actorTemplateGUIDtoLabel;
    public static Dictionary<string, string> actionLabeltoGUID;
    public static Dictionary<string, string> actionGUIDtoLabel;
    public static Dictionary<string, string> containerLabeltoGUID;
    public static Dictionary<string, string> containerGUIDtoLabel;
    public static Dictionary<string, string> platformProfilesLabeltoGUID;
    public static Dictionary<string, string> platformProfilesGUIDtoLabel;
    /// <summary>
    /// Unlike the label maps, these start as empty dictionaries, so reads made before anything is
    /// added simply find nothing.
    /// </summary>
    public static Dictionary<string, AudioVariableDefinition> variableDefinitions = new Dictionary<string,AudioVariableDefinition>();
    public static Dictionary<string, AudioStateSetDefinition> stateSetDefinitions = new Dictionary<string,AudioStateSetDefinition>();
    /// <summary>
    /// Private table of context components keyed by AudioContextId, the same type that
    /// RemoveContext takes.
    /// </summary>
    private static Dictionary<AudioContextId, AudioContextComponent> audioContextComponents = new Dictionary<AudioContextId, AudioContextComponent>();

    // <summary>
    // CleanShutdown is required for Unity when building for Windows, to avoid DLL unloading of the
    // VoxSound C++ framework that would lead to a crash at the application exit. It has no
    // additional purpose as SOW2-6509 gets fixed.
    // </summary>
    public static partial void CleanShutdown();

    // <summary>
    // DestroyContext
    //
    // Destroys the system context.
    // </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DestroyContext(AudioContextId contextID) {
      // Public wrapper that forwards the id unchanged to DestroyContext_private.
      DestroyContext_private(contextID);
    }

    // <summary>
    // AddContext
    //
    // Add a context to be updated from the central component.
    // </summary>
    public static partial void AddContext(AudioContextComponent audioContextComponent);

    // <summary>
    // RemoveContext
    //
    // Remove a context from being updated from the central component.
    // </summary>
    public static partial void RemoveContext(AudioContextId audioContextComponentId);

    // <summary>
    // DestroyListener
    //
    // Destroys a listener.
    // </summary>
    public static partial void DestroyListener(ListenerId listenerID);

    // <summary>
    // Loads bank and action and container labels from editor.
    // the structures are static so there is no need to keep the object for anything else.
    //
    // setupBankFileName: path of the main vss file. In this second version, the labels are loaded instead of the vssbin file. This vssbin was the editor only information and is now deprecated.
    // </summary>
    public static partial void LoadEditorSetupInfo(string setupBankFileName);

    public static partial void LoadEditorBankInfo(string bankFileName);

    /// <summary>
    /// Takes an action label, a position and a context id, the same shape as the StartAction0 entry
    /// point but with a label in place of the GUID.
    /// </summary>
    public static partial void StartVssAction(string actionLabel, float x, float y, float z, AudioContextId contextId);

    public static partial void StopAllContainers(GlobalActorId actorId);

    public static partial void PauseMasterBus(GlobalActorId actorId);

    public static partial void ResumeMasterBus(GlobalActorId actorId);

    /// <summary>
    /// Translates an editor label to its action GUID through actionLabeltoGUID, then starts that
    /// action for the actor. A label absent from the map produces only an Error log under the VSS
    /// tag, and the method returns before StartAction, so no action starts.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void StartActionFromLabel(string actionLabel, GlobalActorId actorId)
    {
        string actionGUID;
        if (!actionLabeltoGUID.TryGetValue(actionLabel, out actionGUID))
        {
            DebugLog("VSS", LogLevel.Error, "Tried to StartAction with a label that does not exist in the bank: " + actionLabel);
            return;
        }

        VoxSoundSystemFramework.StartAction(actionGUID, actorId);
        DebugLog("VSS", LogLevel.Fatal, "newAudioContextId " + actionGUID + " " + actorId);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetLogLevel(Ixtarex.Logs.LogLevel errorLevel)
    {
        s_currentLogLevel = errorLevel;
    }

    /// <summary>
    /// Inside this class the nested LogLevel enum hides Ixtarex.Logs.LogLevel, so the logging
    /// library's type has to be fully qualified here and in SetLogLevel. The level stays at Warning
    /// until SetLogLevel is called.
    /// </summary>
    private static Ixtarex.Logs.LogLevel s_currentLogLevel = Ixtarex.Logs.LogLevel.Warning;

    /// <summary>
    /// Explicit interface implementation: Self is reachable only through an INativeReference
    /// reference, not on the class itself, and returns the stored native pointer.
    /// </summary>
    [TemplateIgnore(true)]
    nint INativeReference.Self
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return self; }
    }

    /// <summary>
    /// Protected, so only this class and derived classes can attach handlers.
    /// </summary>
    protected partial event Action Disposing;

    /// <summary>
    /// autoDestroy defaults to true when a caller omits it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected partial void InitSelf(nint _self, bool autoDestroy = true);

    [MethodImpl(MethodImplOptions.NoInlining)]
    private partial void CloseHandle();

    /// <summary>
    /// The explicit IDisposable.Dispose goes straight to Dispose2(true), so a using block or a cast
    /// to IDisposable takes this path rather than the public Dispose. Passing true follows the
    /// dispose pattern's meaning of a call made from code rather than from a finalizer.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    void IDisposable.Dispose() => Dispose2(true);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public partial void Dispose();

    /// <summary>
    /// Virtual so that derived classes can extend the disposal steps; it receives the disposing
    /// flag, which the IDisposable path passes as true.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual partial void Dispose2(bool disposing);

    /// <summary>
    /// This static and the ones after it share names with the extern entry points minus the
    /// VoxSoundSystemFramework_ prefix, and each takes the same parameters as its extern.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static partial void Commit();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static partial void SetEnabled([MarshalAs(UnmanagedType.U1)] bool enabled);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static partial void Initialize();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static partial void Shutdown();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static partial void SetAndroidJavaVM(nint javaVM);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static partial void SetAndroidMainActivity(nint androidMainActivity);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static partial void UnloadDataBank(uint inDataBank);

    /// <summary>
    /// Protected, so outside callers use the public DestroyContext, which forwards here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected static partial void DestroyContext_private(AudioContextId inContextID);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static partial void DestroyActor(GlobalActorId inActorId);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static partial void SetActorPosition(GlobalActorId inActorID, float x, float y, float z);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static partial void SetActorDirection(GlobalActorId inActorID, float x, float y, float z);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static partial void SetActorVelocity(GlobalActorId inActorID, float x, float y, float z);

    /// <summary>
    /// Protected like DestroyContext_private; DestroyListener is the public method with the same
    /// ListenerId parameter.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected static partial void DestroyListener_private(ListenerId inListenerId);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static partial void SetListenerPosition(ListenerId inListenerID, float x, float y, float z);

    /// <summary>
    /// Six floats in the same front-then-up order as the native entry point.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static partial void SetListenerOrientation(ListenerId inListenerID, float front_x, float front_y, float front_z, float up_x, float up_y, float up_z);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static partial void SetListenerVelocity(ListenerId inListenerID, float x, float y, float z);

    /// <summary>
    /// Six overloads whose parameter lists match the numbered SetVariable externs one to one, so
    /// overload resolution picks by id or name and by int, float or string value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static partial void SetVariable(uint inVariableId, int inIntValue, GlobalActorId objectId);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static partial void SetVariable(uint inVariableId, float inFloatValue, GlobalActorId objectId);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static partial void SetVariable(uint inVariableId, string inStringValue, GlobalActorId objectId);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static partial void SetVariable(string inVariableName, int inIntValue, GlobalActorId objectId);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static partial void SetVariable(string inVariableName, float inFloatValue, GlobalActorId objectId);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static partial void SetVariable(string inVariableName, string inStringValue, GlobalActorId objectId);

    /// <summary>
    /// Passes the value as a string together with int definition and type codes, the same three
    /// parameters as the native entry point.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static partial void SetUserParameter(int definition, int type, string value);

    /// <summary>
    /// Counterpart to the GetSoundWhileUnfocused entry point, which reads the same flag back.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static partial void SetSoundWhileUnfocused([MarshalAs(UnmanagedType.U1)] bool isAllowed);
  }
}
