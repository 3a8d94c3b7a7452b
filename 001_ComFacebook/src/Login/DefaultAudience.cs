/*
 * Exposes the Java enum com.facebook.login.DefaultAudience to C#. Each static property fetches one
 * Java constant, NativeProtocolAudience calls a Java getter on an instance, and ValueOf and Values
 * call the enum's static lookups. Every member gets the Java class through class_ref first, then
 * looks up its field or method ID once and caches it in a static IntPtr, where zero means not yet
 * looked up. Results come back as local references whose ownership passes to the returned wrapper
 * or string.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Login {
	[global::Android.Runtime.Register ("com/facebook/login/DefaultAudience", DoNotGenerateAcw=true)]
	public sealed class DefaultAudience : global::Java.Lang.Enum {
		/// <summary>
		/// Cached JNI field IDs for the four constants; each stays zero until its property is first
		/// read.
		/// </summary>
		static IntPtr EVERYONE_jfieldId;
		static IntPtr FRIENDS_jfieldId;
		static IntPtr NONE_jfieldId;
		static IntPtr ONLY_ME_jfieldId;

		/// <summary>
		/// Holds the class handle that JNIEnv.FindClass fills through the ref argument on first
		/// use, so later reads of class_ref reuse it instead of searching again.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/login/DefaultAudience", ref java_class_handle);
			}
		}

		/// <summary>
		/// The base type reads these two to tie this wrapper to its Java class and managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DefaultAudience); }
		}

		[global::Android.Runtime.Register ("EVERYONE")]
		public static global::Com.Facebook.Login.DefaultAudience Everyone {
			get {
				if (EVERYONE_jfieldId == IntPtr.Zero)
					EVERYONE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EVERYONE", "Lcom/facebook/login/DefaultAudience;");
				// TransferLocalRef hands the local reference from GetStaticObjectField to the
				// wrapper, so no separate DeleteLocalRef is needed here.
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Login.DefaultAudience> (JNIEnv.GetStaticObjectField (class_ref, EVERYONE_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("FRIENDS")]
		public static global::Com.Facebook.Login.DefaultAudience Friends {
			get {
				if (FRIENDS_jfieldId == IntPtr.Zero)
					FRIENDS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FRIENDS", "Lcom/facebook/login/DefaultAudience;");
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Login.DefaultAudience> (JNIEnv.GetStaticObjectField (class_ref, FRIENDS_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("NONE")]
		public static global::Com.Facebook.Login.DefaultAudience None {
			get {
				if (NONE_jfieldId == IntPtr.Zero)
					NONE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NONE", "Lcom/facebook/login/DefaultAudience;");
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Login.DefaultAudience> (JNIEnv.GetStaticObjectField (class_ref, NONE_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ONLY_ME")]
		public static global::Com.Facebook.Login.DefaultAudience OnlyMe {
			get {
				if (ONLY_ME_jfieldId == IntPtr.Zero)
					ONLY_ME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ONLY_ME", "Lcom/facebook/login/DefaultAudience;");
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Login.DefaultAudience> (JNIEnv.GetStaticObjectField (class_ref, ONLY_ME_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Used when an existing Java reference is wrapped, such as by GetObject in the properties
		/// above; transfer states who releases the handle.
		/// </summary>
		internal DefaultAudience (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_getNativeProtocolAudience;
		public string NativeProtocolAudience {
			[global::Android.Runtime.Register ("getNativeProtocolAudience", "()Ljava/lang/String;", "GetGetNativeProtocolAudienceHandler")]
			get {
				if (id_getNativeProtocolAudience == IntPtr.Zero)
					id_getNativeProtocolAudience = JNIEnv.GetMethodID (class_ref, "getNativeProtocolAudience", "()Ljava/lang/String;");
				// Calls the Java getter on this instance's Handle; the returned Java string is
				// converted to a C# string and its local reference released through
				// TransferLocalRef.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getNativeProtocolAudience), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/facebook/login/DefaultAudience;", "")]
		public static unsafe global::Com.Facebook.Login.DefaultAudience ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/facebook/login/DefaultAudience;");
			// The Java copy of p0 is a local reference this method owns, so the finally block
			// deletes it whether the call returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Java's enum valueOf matches the exact constant name, so "ONLY_ME" yields OnlyMe
				// while "OnlyMe" or "only_me" raises IllegalArgumentException.
				var __rm = global::Java.Lang.Object.GetObject<global::Com.Facebook.Login.DefaultAudience> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_values;
		[global::Android.Runtime.Register ("values", "()[Lcom/facebook/login/DefaultAudience;", "")]
		public static global::Com.Facebook.Login.DefaultAudience[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/facebook/login/DefaultAudience;");
			// GetArray turns the returned Java array into a DefaultAudience[] holding every
			// constant in the order the Java type declares them.
			return (global::Com.Facebook.Login.DefaultAudience[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Facebook.Login.DefaultAudience));
		}

	}
}
