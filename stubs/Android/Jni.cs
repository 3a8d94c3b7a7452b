// Stand-in: the Xamarin.Android JNI runtime (Android.Runtime) that generated Java bindings call. There is no
// Java VM: the "Java" classes are C# classes in this assembly that carry [Register("java/class/Name")]; they
// form the class table. Handles are references in an object table (each local or global reference is its
// own handle, as in JNI); method and field IDs are members of those classes, found by Java name and
// signature. A managed object handed to Java (a Runnable) stands in the table as itself.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property
        | AttributeTargets.Field | AttributeTargets.Constructor, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) : this(name)
        {
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    /// <summary>One argument of a JNI call: a primitive or an object reference.</summary>
    public struct JValue
    {
        internal readonly long j;
        internal readonly IntPtr l;

        /// <summary>
        /// Only boolean, int and reference arguments can be built here, and Arguments reads back
        /// only bool, int and long, whereas the bindings' JValue also takes the other Java
        /// primitives such as float, double and char.
        /// </summary>
        public JValue(bool value) { j = value ? 1 : 0; l = IntPtr.Zero; }
        public JValue(int value) { j = value; l = IntPtr.Zero; }
        public JValue(IntPtr value) { j = 0; l = value; }
        public JValue(IJavaObject value) { j = 0; l = JNIEnv.HandleOf(value); }
    }

    public static class JNINativeWrapper
    {
        /// <summary>Java calls the delegate directly here, so there is nothing to wrap.</summary>
        public static Delegate CreateDelegate(Delegate dlg) { return dlg; }
    }

    public static unsafe class JNIEnv
    {
        /// <summary>A Java class of the table: its JNI name and the C# type that implements it.</summary>
        sealed class JavaClass
        {
            public string Name;
            public Type Type;
            public override string ToString() { return Name.Replace('/', '.'); }
        }

        static readonly object gate = new object();
        static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object>();
        static readonly Dictionary<string, JavaClass> classes = typeof(JNIEnv).Assembly.GetTypes()
            .Where(t => t.GetCustomAttribute<RegisterAttribute>(false) != null)
            .ToDictionary(t => t.GetCustomAttribute<RegisterAttribute>(false).Name, t => new JavaClass { Name = t.GetCustomAttribute<RegisterAttribute>(false).Name, Type = t });
        static readonly List<MemberInfo> members = new List<MemberInfo>();
        static readonly ConditionalWeakTable<object, Java.Lang.Object> peers = new ConditionalWeakTable<object, Java.Lang.Object>();
        static readonly Dictionary<Assembly, ILookup<string, Type>> bindings = new Dictionary<Assembly, ILookup<string, Type>>();
        static long nextRef;

        // --- references ---

        static IntPtr NewRef(object target)
        {
            if (target == null)
                return IntPtr.Zero;
            lock (gate) {
                var h = new IntPtr(++nextRef);
                refs[h] = target;
                return h;
            }
        }

        static object Target(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (gate) {
                if (!refs.TryGetValue(handle, out var target))
                    throw new ArgumentException("JNI: invalid reference 0x" + handle.ToString("x"));
                return target;
            }
        }

        public static IntPtr NewGlobalRef(IntPtr handle) { return NewRef(Target(handle)); }
        /// <summary>
        /// Both deletions only drop the table entry, so this stub does not tell local from global
        /// handles and accepts either one in either call, whereas JNI requires each reference to be
        /// freed by its matching call.
        /// </summary>
        public static void DeleteGlobalRef(IntPtr handle) { lock (gate) refs.Remove(handle); }
        public static void DeleteLocalRef(IntPtr handle) { lock (gate) refs.Remove(handle); }

        /// <summary>The handle of an object passed to Java; a managed object gets its Java side (itself) on first use.</summary>
        internal static IntPtr HandleOf(IJavaObject value)
        {
            if (value == null)
                return IntPtr.Zero;
            if (value.Handle == IntPtr.Zero && value is Java.Lang.Object peer)
                peer.Adopt(NewRef(peer), JniHandleOwnership.TransferGlobalRef);
            return value.Handle;
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value) { return NewRef(Target(HandleOf(value))); }

        /// <summary>Takes the reference for a managed peer as the ownership says; returns the peer's own handle.</summary>
        internal static IntPtr Adopt(Java.Lang.Object peer, IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return handle;
            var own = transfer == JniHandleOwnership.TransferGlobalRef ? handle : NewGlobalRef(handle);
            if (transfer == JniHandleOwnership.TransferLocalRef)
                DeleteLocalRef(handle);
            var target = Target(own);
            if (!ReferenceEquals(target, peer))
                lock (gate)
                    peers.AddOrUpdate(target, peer);
            return own;
        }

        /// <summary>toString() of the Java object behind a wrapper; null for a managed object that is its own Java side.</summary>
        internal static string ToJavaString(IntPtr handle, Java.Lang.Object peer)
        {
            var target = Target(handle);
            return ReferenceEquals(target, peer) ? null : Convert.ToString(target);
        }

        /// <summary>The managed object for a reference: its peer, the managed object itself, or a new wrapper of the
        /// bound type that the object's Java class maps to (an interface's invoker when none does).</summary>
        public static object GetObject(IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            var target = Target(handle);
            if (target == null)
                return null;
            Java.Lang.Object peer;
            lock (gate)
                peers.TryGetValue(target, out peer);
            object result = type.IsInstanceOfType(peer) ? peer : type.IsInstanceOfType(target) ? target : null;
            if (result != null) {
                if (transfer == JniHandleOwnership.TransferLocalRef)
                    DeleteLocalRef(handle);
                return result;
            }
            var wrapper = BoundType(target.GetType(), type);
            return Activator.CreateInstance(wrapper, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
        }

        static Type BoundType(Type javaType, Type wanted)
        {
            ILookup<string, Type> bound;
            lock (gate)
                if (!bindings.TryGetValue(wanted.Assembly, out bound))
                    bindings[wanted.Assembly] = bound = wanted.Assembly.GetTypes().Where(b => !b.IsInterface && b.IsDefined(typeof(RegisterAttribute), false))
                        .ToLookup(b => b.GetCustomAttribute<RegisterAttribute>(false).Name);
            for (var t = javaType; t != null; t = t.BaseType) {
                var name = t.GetCustomAttribute<RegisterAttribute>(false)?.Name;
                var type = name == null ? null : bound[name].FirstOrDefault(wanted.IsAssignableFrom);
                if (type != null)
                    return type;
            }
            var connector = wanted.GetCustomAttribute<RegisterAttribute>(false)?.Connector;
            return wanted.IsInterface ? wanted.Assembly.GetType(connector.Replace('/', '+'), true) : wanted;
        }

        // --- classes, members ---

        public static IntPtr FindClass(string name)
        {
            JavaClass cls;
            lock (gate)
                if (!classes.TryGetValue(name, out cls))
                    throw new TypeLoadException("java.lang.NoClassDefFoundError: " + name);
            return NewRef(cls);
        }

        public static IntPtr FindClass(string name, ref IntPtr cachedHandle)
        {
            if (cachedHandle == IntPtr.Zero)
                cachedHandle = FindClass(name);
            return cachedHandle;
        }

        static JavaClass ClassOf(Type type)
        {
            lock (gate) {
                var cls = classes.Values.FirstOrDefault(c => c.Type == type);
                if (cls == null) {
                    cls = new JavaClass { Name = type.FullName.Replace('.', '/'), Type = type };
                    classes[cls.Name] = cls;
                }
                return cls;
            }
        }

        public static IntPtr GetObjectClass(IntPtr handle) { return NewRef(ClassOf(Target(handle).GetType())); }

        public static bool IsInstanceOf(IntPtr handle, IntPtr classHandle)
        {
            // A null object reference gives false here, because Target returns null and
            // IsInstanceOfType(null) is false; JNI's IsInstanceOf returns true for a null object.
            return ((JavaClass)Target(classHandle)).Type.IsInstanceOfType(Target(handle));
        }

        public static string GetClassNameFromInstance(IntPtr handle) { return ClassOf(Target(handle).GetType()).ToString(); }

        /// <summary>The JNI type signature of a C# type of the class table.</summary>
        static string Signature(Type type)
        {
            // Only void, boolean, int, long, String, arrays and class types are mapped, unlike
            // JNI, which maps every primitive; a float parameter, for example, falls to ClassOf
            // and becomes LSystem/Single;, so a member declared with F in its signature is never
            // found.
            if (type == typeof(void)) return "V";
            if (type == typeof(bool)) return "Z";
            if (type == typeof(int)) return "I";
            if (type == typeof(long)) return "J";
            if (type == typeof(string)) return "Ljava/lang/String;";
            if (type.IsArray) return "[" + Signature(type.GetElementType());
            return "L" + ClassOf(type).Name + ";";
        }

        static string Signature(MethodBase method)
        {
            var ret = method is MethodInfo m ? m.ReturnType : typeof(void);
            return "(" + string.Concat(method.GetParameters().Select(p => Signature(p.ParameterType))) + ")" + Signature(ret);
        }

        static IntPtr MemberID(IntPtr classHandle, string name, string signature, bool isStatic, bool isField)
        {
            var type = ((JavaClass)Target(classHandle)).Type;
            // Only public members are searched, and GetConstructors returns public constructors
            // only, whereas JNI's GetMethodID and GetFieldID also find private and protected
            // members.
            var flags = BindingFlags.Public | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
            IEnumerable<MemberInfo> found = isField
                ? type.GetFields(flags).Where(f => f.Name == name && Signature(f.FieldType) == signature)
                : name == "<init>"
                    ? type.GetConstructors().Where(c => Signature(c) == signature)
                    : type.GetMethods(flags).Where(m => m.Name == name && Signature(m) == signature);
            var member = found.FirstOrDefault();
            if (member == null)
                throw new MissingMemberException("java.lang.NoSuch" + (isField ? "FieldError: " : "MethodError: ") + type.Name + "." + name + signature);
            lock (gate) {
                int index = members.IndexOf(member);
                if (index < 0) {
                    members.Add(member);
                    index = members.Count - 1;
                }
                return new IntPtr(index + 1);
            }
        }

        public static IntPtr GetMethodID(IntPtr classHandle, string name, string signature) { return MemberID(classHandle, name, signature, false, false); }
        public static IntPtr GetStaticMethodID(IntPtr classHandle, string name, string signature) { return MemberID(classHandle, name, signature, true, false); }
        public static IntPtr GetStaticFieldID(IntPtr classHandle, string name, string signature) { return MemberID(classHandle, name, signature, true, true); }

        static MemberInfo Member(IntPtr id)
        {
            lock (gate)
                return members[(int)id - 1];
        }

        public static IntPtr GetStaticObjectField(IntPtr classHandle, IntPtr fieldID) { return NewRef(((FieldInfo)Member(fieldID)).GetValue(null)); }

        // --- calls ---

        static object[] Arguments(MethodBase method, JValue* args)
        {
            var parameters = method.GetParameters();
            var values = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++) {
                var type = parameters[i].ParameterType;
                values[i] = type == typeof(bool) ? args[i].j != 0 : type == typeof(int) ? (int)args[i].j : type == typeof(long) ? (object)args[i].j : Target(args[i].l);
            }
            return values;
        }

        static object Invoke(IntPtr self, IntPtr methodID, JValue* args)
        {
            var method = (MethodBase)Member(methodID);
            // DoNotWrapExceptions lets the C# method's own exception escape unchanged, whereas in
            // the real bindings an exception thrown by a Java call surfaces as a
            // Java.Lang.Throwable-derived exception.
            return method.Invoke(Target(self), BindingFlags.DoNotWrapExceptions, null, Arguments(method, args), null);
        }

        // The replacement classes have no Java subclasses, so a non-virtual call reaches the same method.
        public static IntPtr CallObjectMethod(IntPtr self, IntPtr methodID, JValue* args) { return NewRef(Invoke(self, methodID, args)); }
        public static IntPtr CallObjectMethod(IntPtr self, IntPtr methodID) { return CallObjectMethod(self, methodID, null); }
        public static IntPtr CallNonvirtualObjectMethod(IntPtr self, IntPtr classHandle, IntPtr methodID, JValue* args) { return CallObjectMethod(self, methodID, args); }
        public static bool CallBooleanMethod(IntPtr self, IntPtr methodID) { return (bool)Invoke(self, methodID, null); }
        public static bool CallNonvirtualBooleanMethod(IntPtr self, IntPtr classHandle, IntPtr methodID) { return CallBooleanMethod(self, methodID); }
        public static void CallVoidMethod(IntPtr self, IntPtr methodID) { Invoke(self, methodID, null); }
        public static void CallNonvirtualVoidMethod(IntPtr self, IntPtr classHandle, IntPtr methodID) { Invoke(self, methodID, null); }
        public static IntPtr CallStaticObjectMethod(IntPtr classHandle, IntPtr methodID, JValue* args) { return NewRef(Invoke(IntPtr.Zero, methodID, args)); }
        public static IntPtr CallStaticObjectMethod(IntPtr classHandle, IntPtr methodID) { return CallStaticObjectMethod(classHandle, methodID, null); }
        public static bool CallStaticBooleanMethod(IntPtr classHandle, IntPtr methodID, JValue* args) { return (bool)Invoke(IntPtr.Zero, methodID, args); }
        public static bool CallStaticBooleanMethod(IntPtr classHandle, IntPtr methodID) { return CallStaticBooleanMethod(classHandle, methodID, null); }
        public static void CallStaticVoidMethod(IntPtr classHandle, IntPtr methodID, JValue* args) { Invoke(IntPtr.Zero, methodID, args); }

        // --- object creation: Start allocates the Java object, Finish runs its constructor ---

        public static IntPtr StartCreateInstance(IntPtr classHandle, IntPtr constructorID, JValue* args)
        {
            return NewRef(RuntimeHelpers.GetUninitializedObject(((JavaClass)Target(classHandle)).Type));
        }

        public static IntPtr StartCreateInstance(IntPtr classHandle, IntPtr constructorID) { return StartCreateInstance(classHandle, constructorID, null); }

        public static void FinishCreateInstance(IntPtr handle, IntPtr classHandle, IntPtr constructorID, JValue* args)
        {
            Invoke(handle, constructorID, args);
        }

        public static void FinishCreateInstance(IntPtr handle, IntPtr classHandle, IntPtr constructorID) { FinishCreateInstance(handle, classHandle, constructorID, null); }

        /// <summary>For a managed subclass of a bound class: its Java object is one of the nearest registered Java class.</summary>
        public static IntPtr StartCreateInstance(Type type, string signature, JValue* args)
        {
            while (type.GetCustomAttribute<RegisterAttribute>(false) == null)
                type = type.BaseType;
            var cls = FindClass(type.GetCustomAttribute<RegisterAttribute>(false).Name);
            return StartCreateInstance(cls, GetMethodID(cls, "<init>", signature), args);
        }

        public static IntPtr StartCreateInstance(Type type, string signature) { return StartCreateInstance(type, signature, null); }

        public static void FinishCreateInstance(IntPtr handle, string signature, JValue* args)
        {
            var cls = GetObjectClass(handle);
            FinishCreateInstance(handle, cls, GetMethodID(cls, "<init>", signature), args);
            DeleteLocalRef(cls);
        }

        public static void FinishCreateInstance(IntPtr handle, string signature) { FinishCreateInstance(handle, signature, null); }

        // --- strings and arrays ---

        public static IntPtr NewString(string text) { return NewRef(text); }

        public static string GetString(IntPtr handle, JniHandleOwnership transfer)
        {
            var text = (string)Target(handle);
            if (transfer == JniHandleOwnership.TransferLocalRef)
                DeleteLocalRef(handle);
            return text;
        }

        public static Array GetArray(IntPtr handle, JniHandleOwnership transfer, Type elementType)
        {
            var source = (Array)Target(handle);
            if (source == null)
                return null;
            var array = Array.CreateInstance(elementType, source.Length);
            for (int i = 0; i < source.Length; i++)
                array.SetValue(GetObject(NewRef(source.GetValue(i)), JniHandleOwnership.TransferLocalRef, elementType), i);
            if (transfer == JniHandleOwnership.TransferLocalRef)
                DeleteLocalRef(handle);
            return array;
        }
    }
}
