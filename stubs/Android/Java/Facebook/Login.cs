// Stand-in: the Java enums com.facebook.login.LoginBehavior and DefaultAudience of the Facebook SDK, reached
// through the JNI stand-in, with what a Java enum gives (values(), valueOf(), name, ordinal). Members keep their
// Java names, by which JNI finds them.
using System;
using Android.Runtime;

namespace Java.Facebook
{
    /// <summary>What every Java enum has: its constant's name and place.</summary>
    public abstract class JavaEnum
    {
        protected JavaEnum(string name, int ordinal)
        {
            this.name = name;
            this.ordinal = ordinal;
        }

        public readonly string name;
        public readonly int ordinal;

        public override string ToString() { return name; }

        /// <summary>The constant of that exact name, as Enum.valueOf finds it.</summary>
        protected static T ValueOf<T>(T[] constants, string name) where T : JavaEnum
        {
            if (name == null)
                throw new ArgumentNullException(nameof(name), "Name is null");
            return Array.Find(constants, c => c.name == name)
                ?? throw new ArgumentException("No enum constant " + typeof(T).Name + "." + name);
        }
    }

    [Register("com/facebook/login/LoginBehavior")]
    public sealed class LoginBehavior : JavaEnum
    {
        public static readonly LoginBehavior NATIVE_WITH_FALLBACK = new LoginBehavior("NATIVE_WITH_FALLBACK", 0);
        public static readonly LoginBehavior NATIVE_ONLY = new LoginBehavior("NATIVE_ONLY", 1);
        public static readonly LoginBehavior KATANA_ONLY = new LoginBehavior("KATANA_ONLY", 2);
        public static readonly LoginBehavior WEB_ONLY = new LoginBehavior("WEB_ONLY", 3);
        public static readonly LoginBehavior WEB_VIEW_ONLY = new LoginBehavior("WEB_VIEW_ONLY", 4);
        public static readonly LoginBehavior DEVICE_AUTH = new LoginBehavior("DEVICE_AUTH", 5);

        static readonly LoginBehavior[] all = { NATIVE_WITH_FALLBACK, NATIVE_ONLY, KATANA_ONLY, WEB_ONLY, WEB_VIEW_ONLY, DEVICE_AUTH };

        LoginBehavior(string name, int ordinal) : base(name, ordinal) { }

        public static LoginBehavior[] values() { return (LoginBehavior[])all.Clone(); }

        public static LoginBehavior valueOf(string name) { return ValueOf(all, name); }
    }

    [Register("com/facebook/login/DefaultAudience")]
    public sealed class DefaultAudience : JavaEnum
    {
        public static readonly DefaultAudience NONE = new DefaultAudience("NONE", 0, null);
        public static readonly DefaultAudience ONLY_ME = new DefaultAudience("ONLY_ME", 1, "only_me");
        public static readonly DefaultAudience FRIENDS = new DefaultAudience("FRIENDS", 2, "friends");
        public static readonly DefaultAudience EVERYONE = new DefaultAudience("EVERYONE", 3, "everyone");

        static readonly DefaultAudience[] all = { NONE, ONLY_ME, FRIENDS, EVERYONE };

        readonly string nativeProtocolAudience;

        DefaultAudience(string name, int ordinal, string nativeProtocolAudience) : base(name, ordinal)
        {
            this.nativeProtocolAudience = nativeProtocolAudience;
        }

        /// <summary>The audience as the native login protocol names it; NONE has none.</summary>
        public string getNativeProtocolAudience() { return nativeProtocolAudience; }

        public static DefaultAudience[] values() { return (DefaultAudience[])all.Clone(); }

        public static DefaultAudience valueOf(string name) { return ValueOf(all, name); }
    }
}
