/*
 * Implements the declared partial members of VoxSoundSystemFramework, mostly as direct forwards to
 * natively linked functions. Label-based calls need LoadEditorSetupInfo to have filled the
 * label-to-GUID maps first. Initialize hands native code static log and file callbacks; the
 * integer file handles those callbacks use index s_fileInstances. An instance wraps a native
 * pointer recorded by InitSelf, which Dispose2 releases once through CloseHandle when the object
 * owns it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using AudioContextId = System.UInt64;
using GlobalActorId = System.UInt64;
using ListenerId = System.UInt64;


namespace Ixtarex.VSS
{
  /// <summary>
  /// The bodies of the members that VoxSoundSystemFramework.cs declares: thin calls into the native
  /// framework, the labels loaded from the editor's setup file, the contexts registered, and the
  /// callbacks through which native code logs and reads the banks.
  /// </summary>
  public partial class VoxSoundSystemFramework
  {
    /// <summary>
    /// __Internal binds to symbols linked into the application binary itself rather than a separate
    /// library, called with the C convention.
    /// </summary>
    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    static extern void VoxSoundSystemFramework_StopAllContainers(GlobalActorId inActorID);

    /// <summary>
    /// U1 marshals the bool as one byte, matching a one-byte C++ bool instead of the four-byte
    /// default.
    /// </summary>
    [DllImport ("__Internal",  CallingConvention = CallingConvention.Cdecl)]
    static extern void VoxSoundSystemFramework_SetMasterBusPaused(GlobalActorId inActorID, [MarshalAs(UnmanagedType.U1)] bool paused);

    /// <summary>
    /// The editor's setup file (JSON): the label-to-GUID map of each kind of object, and the
    /// definitions of the variables and state sets, keyed by label.
    /// </summary>
    private class SetupInfo
    {
      /// <summary>
      /// Json.NET fills these by property name. A section absent from the file leaves its field
      /// null, and LoadEditorSetupInfo swaps that for an empty map.
      /// </summary>
      public Dictionary<string, string> ActorTemplates;
      public Dictionary<string, string> Actions;
      public Dictionary<string, string> Containers;
      public Dictionary<string, string> PlatformProfiles;
      public Dictionary<string, AudioVariableDefinition> Variables;
      public Dictionary<string, AudioStateSetDefinition> StateSets;
    }

    /// <summary>
    /// As with the sockets, the file handles given to native code are keys into this map.
    /// </summary>
    private static nint s_fileIdx = 0;
    /// <summary>
    /// OpenFile pre-increments s_fileIdx, so the first handle is 1 and 0 never names a file.
    /// OpenFile returns 0 on failure, which lets native code tell the two apart. A closed handle is
    /// never handed out again.
    /// </summary>
    private static Dictionary<nint, FileStream> s_fileInstances = new Dictionary<nint, FileStream>();

    public static partial void CleanShutdown() {
      Shutdown();
    }

    /// <summary>
    /// The indexer overwrites, so a second component with the same Id replaces the first instead of
    /// throwing.
    /// </summary>
    public static partial void AddContext(AudioContextComponent audioContextComponent) {
      audioContextComponents[audioContextComponent.Id] = audioContextComponent;
    }

    public static partial void RemoveContext(AudioContextId audioContextComponentId) {
      audioContextComponents.Remove(audioContextComponentId);
    }

    public static partial void DestroyListener(ListenerId listenerID) {
      DestroyListener_private(listenerID);
    }

    /// <summary>
    /// The four label maps are replaced on each call, each inverse rebuilt right after it. Variable
    /// and state set definitions instead merge into their dictionaries, a later file overriding
    /// same-label entries. Example: Actions {"Hit":"g1"} yields actionLabeltoGUID["Hit"] = "g1" and
    /// actionGUIDtoLabel["g1"] = "Hit". File.ReadAllText throws when the file can't be read, and
    /// nothing here catches it.
    /// </summary>
    public static partial void LoadEditorSetupInfo(string setupBankFileName) {
      var info = JsonConvert.DeserializeObject<SetupInfo>(File.ReadAllText(setupBankFileName));
      actorTemplateLabeltoGUID = info.ActorTemplates ?? new Dictionary<string, string>();
      actorTemplateGUIDtoLabel = Invert(actorTemplateLabeltoGUID);
      actionLabeltoGUID = info.Actions ?? new Dictionary<string, string>();
      actionGUIDtoLabel = Invert(actionLabeltoGUID);
      containerLabeltoGUID = info.Containers ?? new Dictionary<string, string>();
      containerGUIDtoLabel = Invert(containerLabeltoGUID);
      platformProfilesLabeltoGUID = info.PlatformProfiles ?? new Dictionary<string, string>();
      platformProfilesGUIDtoLabel = Invert(platformProfilesLabeltoGUID);
      foreach (var variable in info.Variables ?? new Dictionary<string, AudioVariableDefinition>()) {
        // Labels exist only as JSON keys, so each definition is given its key as Label before it
        // is stored.
        variable.Value.Label = variable.Key;
        variableDefinitions[variable.Key] = variable.Value;
      }
      foreach (var stateSet in info.StateSets ?? new Dictionary<string, AudioStateSetDefinition>()) {
        stateSet.Value.Label = stateSet.Key;
        stateSetDefinitions[stateSet.Key] = stateSet.Value;
      }
    }

    /// <summary>
    /// Labels sharing one GUID collapse to one entry, and the indexer keeps whichever pair is
    /// enumerated last: {A:g, B:g} can become {g:B}.
    /// </summary>
    private static Dictionary<string, string> Invert(Dictionary<string, string> labelToGUID) {
      var guidToLabel = new Dictionary<string, string>();
      foreach (var pair in labelToGUID)
        guidToLabel[pair.Value] = pair.Key;
      return guidToLabel;
    }

    /// <summary>
    /// Loads a data bank; native code reads it through the file callbacks.
    /// </summary>
    public static partial void LoadEditorBankInfo(string bankFileName) {
      // Only a zero result counts as failure. It is logged at Error level and the call returns
      // normally, so the caller gets no failure signal.
      if (VoxSoundSystemFramework_LoadDataBank(bankFileName) == 0)
        DebugLog("VSS", LogLevel.Error, "Could not load the bank " + bankFileName);
    }

    public static partial void StartVssAction(string actionLabel, float x, float y, float z, AudioContextId contextId) {
      string actionGUID;
      // The lookup is case-sensitive, since Json.NET builds the map with the default string
      // comparer. It succeeds only after LoadEditorSetupInfo has loaded the action.
      if (!actionLabeltoGUID.TryGetValue(actionLabel, out actionGUID)) {
        DebugLog("VSS", LogLevel.Error, "Tried to StartAction with a label that does not exist in the bank: " + actionLabel);
        return;
      }
      VoxSoundSystemFramework_StartAction0(actionGUID, x, y, z, contextId);
    }

    public static partial void StopAllContainers(GlobalActorId actorId) {
      VoxSoundSystemFramework_StopAllContainers(actorId);
    }

    public static partial void PauseMasterBus(GlobalActorId actorId) {
      VoxSoundSystemFramework_SetMasterBusPaused(actorId, true);
    }

    public static partial void ResumeMasterBus(GlobalActorId actorId) {
      VoxSoundSystemFramework_SetMasterBusPaused(actorId, false);
    }

    /// <summary>
    /// Starts the action with this GUID on the actor; returns the context it plays in.
    /// </summary>
    public static AudioContextId StartAction(string inActionGUID, GlobalActorId inActorID) {
      return VoxSoundSystemFramework_StartAction(inActionGUID, inActorID);
    }

    /// <summary>
    /// Creates an actor of its own in the context (a sound source that can be placed).
    /// </summary>
    public static GlobalActorId CreateActor(AudioContextId inContextID) {
      return VoxSoundSystemFramework_CreateActor(inContextID);
    }

    /// <summary>
    /// Creates a context and its global actor; invalidComponentId when native code refuses.
    /// </summary>
    public static AudioContextId CreateContext(out GlobalActorId globalActorID) {
      // Both outputs start as invalidComponentId and are reset to it when native code returns
      // nonzero, so a failed call never returns partly written ids. Locals are used because unsafe
      // code can take their addresses directly, which an out parameter's address can't be without
      // fixed.
      AudioContextId contextID = invalidComponentId;
      GlobalActorId actorID = invalidComponentId;
      unsafe {
        if (VoxSoundSystemFramework_CreateContext_private((nint)(&contextID), (nint)(&actorID)) != 0) {
          contextID = invalidComponentId;
          actorID = invalidComponentId;
        }
      }
      globalActorID = actorID;
      return contextID;
    }

    /// <summary>
    /// Messages below the level set with SetLogLevel are dropped.
    /// </summary>
    static void DebugLog(string category, LogLevel errorLevel, string message) {
      // The engine's level is converted before comparing, and the comparisons rely on VSS LogLevel
      // values rising with severity. Example: at Warning, Info is dropped, Warning goes to
      // Log.Warning, and Error and Fatal go to Log.Error.
      if (errorLevel < ToVssLevel(s_currentLogLevel))
        return;
      // The text is passed as the argument of a "{0}" format, so braces inside a message are
      // printed rather than read as placeholders.
      var text = "[" + category + "] " + message;
      if (errorLevel >= LogLevel.Error)
        Ixtarex.Engine.Log.Error("{0}", text);
      else if (errorLevel == LogLevel.Warning)
        Ixtarex.Engine.Log.Warning("{0}", text);
      else
        Ixtarex.Engine.Log.Info("{0}", text);
    }

    private static LogLevel ToVssLevel(Ixtarex.Logs.LogLevel level) {
      switch (level) {
        case Ixtarex.Logs.LogLevel.Debug: return LogLevel.Debug;
        case Ixtarex.Logs.LogLevel.Info: return LogLevel.Info;
        case Ixtarex.Logs.LogLevel.Warning: return LogLevel.Warning;
        case Ixtarex.Logs.LogLevel.Error: return LogLevel.Error;
        case Ixtarex.Logs.LogLevel.Fatal: return LogLevel.Fatal;
        default: return LogLevel.None;
      }
    }

    /// <summary>
    /// MonoPInvokeCallback marks the static methods that native code calls back into; ahead-of-time
    /// compiled Mono needs it to generate their entry points.
    /// </summary>
    [MonoTouch.MonoPInvokeCallback(typeof(FileSystemOpenFileFunc))]
    static nint OpenFile(string filename, int openMode) {
      try {
        // openMode 0 opens for reading. Any other value creates the file, truncating an existing
        // one, and opens it for reading and writing.
        var stream = openMode == 0 ? File.OpenRead(filename) : File.Open(filename, FileMode.Create);
        s_fileInstances[++s_fileIdx] = stream;
        return s_fileIdx;
      } catch (Exception e) when (e is IOException || e is UnauthorizedAccessException) {
        DebugLog("VSS", LogLevel.Error, e.Message);
        return 0;
      }
    }

    static void CloseFile_Internal(nint file) {
      // Remove with out both finds and drops the stream, so it is disposed once, and closing an
      // unknown or already closed handle does nothing.
      if (s_fileInstances.Remove(file, out var stream))
        stream.Dispose();
    }

    [MonoTouch.MonoPInvokeCallback(typeof(FileReadFunc))]
    static unsafe int FileRead(nint file, nint outBuffer, uint readSize) {
      // Reads straight into native memory through a Span, without copying. ReadAtLeast loops until
      // readSize bytes arrive or the stream ends: with 100 bytes left and readSize 4096 it returns
      // 100. This and the callbacks below index s_fileInstances directly, so an unknown handle
      // throws KeyNotFoundException.
      return s_fileInstances[file].ReadAtLeast(new Span<byte>((void*)outBuffer, (int)readSize), (int)readSize, false);
    }

    [MonoTouch.MonoPInvokeCallback(typeof(FileWriteFunc))]
    static unsafe int FileWrite(nint file, nint inBuffer, uint writeSize) {
      s_fileInstances[file].Write(new ReadOnlySpan<byte>((void*)inBuffer, (int)writeSize));
      return (int)writeSize;
    }

    /// <summary>
    /// seekMode 0, 1, 2: from the start, the current position, the end. Returns 0.
    /// </summary>
    [MonoTouch.MonoPInvokeCallback(typeof(FileSeekFunc))]
    static int FileSeek(nint file, int offset, int seekMode) {
      // SeekOrigin's Begin, Current and End are 0, 1 and 2, so the cast maps seekMode directly.
      // The new position is discarded, and an invalid mode or a position before the start throws
      // rather than returning an error code.
      s_fileInstances[file].Seek(offset, (SeekOrigin)seekMode);
      return 0;
    }

    [MonoTouch.MonoPInvokeCallback(typeof(FileTellFunc))]
    static int FileTell(nint file) {
      // The int casts can't report positions or lengths past int.MaxValue bytes correctly.
      return (int)s_fileInstances[file].Position;
    }

    [MonoTouch.MonoPInvokeCallback(typeof(FileGetSizeFunc))]
    static int FileGetSize(nint file) {
      return (int)s_fileInstances[file].Length;
    }

    static void TcpListenerDestroy_Internal(nint tcpListener) {
      // Same remove-then-release pattern as CloseFile_Internal, so each listener or client is
      // stopped or closed at most once.
      if (s_tcpListenerInstances.Remove(tcpListener, out var listener))
        listener.Stop();
    }

    static void TcpClientClose_Internal(nint tcpClient) {
      if (s_tcpClientInstances.Remove(tcpClient, out var client))
        client.Close();
    }

    protected partial event Action Disposing {
      add { disposingAction += value; }
      remove { disposingAction -= value; }
    }

    protected partial void InitSelf(nint _self, bool autoDestroy) {
      this.self = _self;
      this.autoDestroy = autoDestroy;
    }

    private partial void CloseHandle() {
      // Zeroing self after Destruct keeps a second call from destructing the same native object. A
      // pointer this object doesn't own is never destructed.
      if (self != 0 && autoDestroy) {
        VoxSoundSystemFramework_Destruct(self);
        self = 0;
      }
    }

    public partial void Dispose() {
      ((IDisposable)this).Dispose();
    }

    protected virtual partial void Dispose2(bool disposing) {
      // The disposed flag makes repeat calls no-ops. With disposing false the Disposing handlers
      // are skipped, but the native handle is still released.
      if (!disposed) {
        if (disposing)
          disposingAction?.Invoke();
        CloseHandle();
        disposed = true;
      }
    }

    /// <summary>
    /// Registers the log and file callbacks, then starts the native framework.
    /// </summary>
    public static partial void Initialize() {
      // The delegates are stored in fields before registration, so managed references live for as
      // long as native code may call them. The callbacks are registered before
      // VoxSoundSystemFramework_Initialize, so native startup can already log and open files.
      OpenFileDelegate = OpenFile;
      CloseFileDelegate = CloseFile;
      FileReadDelegate = FileRead;
      FileWriteDelegate = FileWrite;
      FileSeekDelegate = FileSeek;
      FileTellDelegate = FileTell;
      FileGetSizeDelegate = FileGetSize;
      VoxSoundSystemFramework_RegisterLogCallbacks(NativeLogDelegate);
      VoxSoundSystemFramework_RegisterFileSystemCallbacks(OpenFileDelegate, CloseFileDelegate, FileReadDelegate,
        FileWriteDelegate, FileSeekDelegate, FileTellDelegate, FileGetSizeDelegate);
      VoxSoundSystemFramework_Initialize();
    }

    public static partial void Commit() { VoxSoundSystemFramework_Commit(); }
    public static partial void SetEnabled(bool enabled) { VoxSoundSystemFramework_SetEnabled(enabled); }
    public static partial void Shutdown() { VoxSoundSystemFramework_Shutdown(); }
    public static partial void SetAndroidJavaVM(nint javaVM) { VoxSoundSystemFramework_SetAndroidJavaVM(javaVM); }
    public static partial void SetAndroidMainActivity(nint androidMainActivity) { VoxSoundSystemFramework_SetAndroidMainActivity(androidMainActivity); }
    public static partial void UnloadDataBank(uint inDataBank) { VoxSoundSystemFramework_UnloadDataBank(inDataBank); }
    protected static partial void DestroyContext_private(AudioContextId inContextID) { VoxSoundSystemFramework_DestroyContext_private(inContextID); }
    public static partial void DestroyActor(GlobalActorId inActorId) { VoxSoundSystemFramework_DestroyActor(inActorId); }
    public static partial void SetActorPosition(GlobalActorId inActorID, float x, float y, float z) { VoxSoundSystemFramework_SetActorPosition(inActorID, x, y, z); }
    public static partial void SetActorDirection(GlobalActorId inActorID, float x, float y, float z) { VoxSoundSystemFramework_SetActorDirection(inActorID, x, y, z); }
    public static partial void SetActorVelocity(GlobalActorId inActorID, float x, float y, float z) { VoxSoundSystemFramework_SetActorVelocity(inActorID, x, y, z); }
    protected static partial void DestroyListener_private(ListenerId inListenerId) { VoxSoundSystemFramework_DestroyListener_private(inListenerId); }
    public static partial void SetListenerPosition(ListenerId inListenerID, float x, float y, float z) { VoxSoundSystemFramework_SetListenerPosition(inListenerID, x, y, z); }
    public static partial void SetListenerOrientation(ListenerId inListenerID, float front_x, float front_y, float front_z, float up_x, float up_y, float up_z) {
      VoxSoundSystemFramework_SetListenerOrientation(inListenerID, front_x, front_y, front_z, up_x, up_y, up_z);
    }
    public static partial void SetListenerVelocity(ListenerId inListenerID, float x, float y, float z) { VoxSoundSystemFramework_SetListenerVelocity(inListenerID, x, y, z); }
    /// <summary>
    /// The overloads split by key and value type: by id, int, float and string go to SetVariable,
    /// SetVariable0 and SetVariable1; by name, to SetVariable2, SetVariable3 and SetVariable4.
    /// </summary>
    public static partial void SetVariable(uint inVariableId, int inIntValue, GlobalActorId objectId) { VoxSoundSystemFramework_SetVariable(inVariableId, inIntValue, objectId); }
    public static partial void SetVariable(uint inVariableId, float inFloatValue, GlobalActorId objectId) { VoxSoundSystemFramework_SetVariable0(inVariableId, inFloatValue, objectId); }
    public static partial void SetVariable(uint inVariableId, string inStringValue, GlobalActorId objectId) { VoxSoundSystemFramework_SetVariable1(inVariableId, inStringValue, objectId); }
    public static partial void SetVariable(string inVariableName, int inIntValue, GlobalActorId objectId) { VoxSoundSystemFramework_SetVariable2(inVariableName, inIntValue, objectId); }
    public static partial void SetVariable(string inVariableName, float inFloatValue, GlobalActorId objectId) { VoxSoundSystemFramework_SetVariable3(inVariableName, inFloatValue, objectId); }
    public static partial void SetVariable(string inVariableName, string inStringValue, GlobalActorId objectId) { VoxSoundSystemFramework_SetVariable4(inVariableName, inStringValue, objectId); }
    public static partial void SetUserParameter(int definition, int type, string value) { VoxSoundSystemFramework_SetUserParameter(definition, type, value); }
    public static partial void SetSoundWhileUnfocused(bool isAllowed) { VoxSoundSystemFramework_SetSoundWhileUnfocused(isAllowed); }
  }
}
