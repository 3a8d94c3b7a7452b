/*
 * Binds the Java enum com.facebook.login.LoginBehavior for C#, giving six static properties for
 * its constants plus ValueOf and Values. Unlike DefaultAudience it exposes no instance methods.
 * Each accessor first obtains the class through class_ref, then resolves a JNI field or method ID
 * on its first call and keeps it in a static IntPtr for later calls. The Java result is wrapped
 * with TransferLocalRef, so the wrapper owns the local reference and the accessor does not delete
 * it. No setup is needed before reading a constant or calling either static method, since
 * class_ref loads the class on demand.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Login {
	[global::Android.Runtime.Register ("com/facebook/login/LoginBehavior", DoNotGenerateAcw=true)]
	public sealed class LoginBehavior : global::Java.Lang.Enum {
		/// <summary>
		/// One cached field ID per constant, zero until the matching property runs
		/// GetStaticFieldID; under JNI rules the IDs stay valid while the class is loaded.
		/// </summary>
		static IntPtr DEVICE_AUTH_jfieldId;
		static IntPtr KATANA_ONLY_jfieldId;
		static IntPtr NATIVE_ONLY_jfieldId;
		static IntPtr NATIVE_WITH_FALLBACK_jfieldId;
		static IntPtr WEB_ONLY_jfieldId;
		static IntPtr WEB_VIEW_ONLY_jfieldId;

		/// <summary>
		/// Filled by JNIEnv.FindClass through the ref parameter on the first class_ref read; every
		/// ID lookup and static call below depends on this handle.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/login/LoginBehavior", ref java_class_handle);
			}
		}

		/// <summary>
		/// Reports the Java class and managed type this binding stands for to the base
		/// Java.Lang.Object machinery.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LoginBehavior); }
		}

		[global::Android.Runtime.Register ("DEVICE_AUTH")]
		public static global::Com.Facebook.Login.LoginBehavior DeviceAuth {
			get {
				// On the first read the field ID is looked up by name and by the type signature
				// Lcom/facebook/login/LoginBehavior;, which must match the Java field exactly or
				// the lookup fails.
				if (DEVICE_AUTH_jfieldId == IntPtr.Zero)
					DEVICE_AUTH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEVICE_AUTH", "Lcom/facebook/login/LoginBehavior;");
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Login.LoginBehavior> (JNIEnv.GetStaticObjectField (class_ref, DEVICE_AUTH_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("KATANA_ONLY")]
		public static global::Com.Facebook.Login.LoginBehavior KatanaOnly {
			get {
				if (KATANA_ONLY_jfieldId == IntPtr.Zero)
					KATANA_ONLY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "KATANA_ONLY", "Lcom/facebook/login/LoginBehavior;");
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Login.LoginBehavior> (JNIEnv.GetStaticObjectField (class_ref, KATANA_ONLY_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("NATIVE_ONLY")]
		public static global::Com.Facebook.Login.LoginBehavior NativeOnly {
			get {
				if (NATIVE_ONLY_jfieldId == IntPtr.Zero)
					NATIVE_ONLY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NATIVE_ONLY", "Lcom/facebook/login/LoginBehavior;");
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Login.LoginBehavior> (JNIEnv.GetStaticObjectField (class_ref, NATIVE_ONLY_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("NATIVE_WITH_FALLBACK")]
		public static global::Com.Facebook.Login.LoginBehavior NativeWithFallback {
			get {
				if (NATIVE_WITH_FALLBACK_jfieldId == IntPtr.Zero)
					NATIVE_WITH_FALLBACK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NATIVE_WITH_FALLBACK", "Lcom/facebook/login/LoginBehavior;");
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Login.LoginBehavior> (JNIEnv.GetStaticObjectField (class_ref, NATIVE_WITH_FALLBACK_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("WEB_ONLY")]
		public static global::Com.Facebook.Login.LoginBehavior WebOnly {
			get {
				if (WEB_ONLY_jfieldId == IntPtr.Zero)
					WEB_ONLY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WEB_ONLY", "Lcom/facebook/login/LoginBehavior;");
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Login.LoginBehavior> (JNIEnv.GetStaticObjectField (class_ref, WEB_ONLY_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("WEB_VIEW_ONLY")]
		public static global::Com.Facebook.Login.LoginBehavior WebViewOnly {
			get {
				if (WEB_VIEW_ONLY_jfieldId == IntPtr.Zero)
					WEB_VIEW_ONLY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WEB_VIEW_ONLY", "Lcom/facebook/login/LoginBehavior;");
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Login.LoginBehavior> (JNIEnv.GetStaticObjectField (class_ref, WEB_VIEW_ONLY_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Lets a LoginBehavior be built around a reference that is already held, with transfer
		/// deciding who frees it.
		/// </summary>
		internal LoginBehavior (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/facebook/login/LoginBehavior;", "")]
		public static unsafe global::Com.Facebook.Login.LoginBehavior ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/facebook/login/LoginBehavior;");
			// The name becomes a Java string local reference owned here; the finally block frees
			// it after the call, including when valueOf throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Arguments for the static call go in a one-slot JValue array on the stack, which
				// is why the method is unsafe.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// A name that matches no constant, such as "WebOnly" instead of "WEB_ONLY", makes
				// Java's valueOf raise IllegalArgumentException.
				var __rm = global::Java.Lang.Object.GetObject<global::Com.Facebook.Login.LoginBehavior> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_values;
		[global::Android.Runtime.Register ("values", "()[Lcom/facebook/login/LoginBehavior;", "")]
		public static global::Com.Facebook.Login.LoginBehavior[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/facebook/login/LoginBehavior;");
			// The Java array from values() is converted to LoginBehavior[] with one wrapper per
			// constant, and the local array reference is released via TransferLocalRef.
			return (global::Com.Facebook.Login.LoginBehavior[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Facebook.Login.LoginBehavior));
		}

	}
}
