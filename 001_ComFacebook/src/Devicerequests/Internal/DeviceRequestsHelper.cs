/*
 * Exposes a Java helper class to managed code over JNI through a constant, two static read-only
 * properties and two static methods that take a service name. Each member looks up its Java method
 * ID on first use, caches it in a static field, and calls the static Java method on the class
 * reference that class_ref resolves once and keeps in java_class_handle. Managed strings go to
 * Java as local references that are freed after the call, and returned Java strings are copied
 * into managed strings.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Devicerequests.Internal
{
    [Register("com/facebook/devicerequests/internal/DeviceRequestsHelper", DoNotGenerateAcw = true)]
    public class DeviceRequestsHelper : Java.Lang.Object
    {
        /// <summary>
        /// Mirrors the Java constant DEVICE_INFO_PARAM; as a const, its value is built into callers
        /// rather than read from Java.
        /// </summary>
        [Register("DEVICE_INFO_PARAM")]
        public const string DeviceInfoParam = "device_info";

        /// <summary>
        /// Filled by FindClass on the first class_ref read and reused afterwards; zero means the
        /// class is not resolved yet.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Each id_ field caches a JNI method ID looked up on first use of its member; zero means
        /// not looked up yet.
        /// </summary>
        static IntPtr id_ctor;
        static IntPtr id_getDeviceInfo;
        static IntPtr id_isAvailable;
        static IntPtr id_cleanUpAdvertisementService_Ljava_lang_String_;
        static IntPtr id_startAdvertisementService_Ljava_lang_String_;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/facebook/devicerequests/internal/DeviceRequestsHelper", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(DeviceRequestsHelper); }
        }

        protected DeviceRequestsHelper(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public DeviceRequestsHelper()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means the Java peer already exists, so no second Java object is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            // A managed subclass has its own Java class, so it is created by type and signature
            // rather than with this class's cached constructor ID.
            if (GetType() != typeof(DeviceRequestsHelper)) {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V"), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V");
                return;
            }

            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            // StartCreateInstance allocates the Java object and FinishCreateInstance runs its
            // constructor once the handle is set; TransferLocalRef hands the new local reference
            // to this wrapper.
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
        }

        public static string DeviceInfo
        {
			[Register("getDeviceInfo", "()Ljava/lang/String;", "GetGetDeviceInfoHandler")]
				get {
					if (id_getDeviceInfo == IntPtr.Zero)
						id_getDeviceInfo = JNIEnv.GetStaticMethodID (class_ref, "getDeviceInfo", "()Ljava/lang/String;");
					// TransferLocalRef lets GetString release the returned local reference after
					// copying the Java string.
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getDeviceInfo), JniHandleOwnership.TransferLocalRef);
			}
        }

        public static bool IsAvailable
        {
			[Register("isAvailable", "()Z", "GetIsAvailableHandler")]
			get {
				if (id_isAvailable == IntPtr.Zero)
					id_isAvailable = JNIEnv.GetStaticMethodID (class_ref, "isAvailable", "()Z");
				return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isAvailable);
			}
        }

        [Register("cleanUpAdvertisementService", "(Ljava/lang/String;)V", "")]
        public static unsafe void CleanUpAdvertisementService(string serviceName)
        {
            if (id_cleanUpAdvertisementService_Ljava_lang_String_ == IntPtr.Zero)
                id_cleanUpAdvertisementService_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "cleanUpAdvertisementService", "(Ljava/lang/String;)V");

            // The finally block deletes this local reference even when the Java call throws, so
            // repeated calls don't pile up local references.
            IntPtr nativeName = JNIEnv.NewString(serviceName);
            try {
                JValue* args = stackalloc JValue[1];
                args[0] = new JValue(nativeName);
                JNIEnv.CallStaticVoidMethod(class_ref, id_cleanUpAdvertisementService_Ljava_lang_String_, args);
            } finally {
                JNIEnv.DeleteLocalRef(nativeName);
            }
        }

        [Register("startAdvertisementService", "(Ljava/lang/String;)Z", "")]
        public static unsafe bool StartAdvertisementService(string serviceName)
        {
            if (id_startAdvertisementService_Ljava_lang_String_ == IntPtr.Zero)
                id_startAdvertisementService_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "startAdvertisementService", "(Ljava/lang/String;)Z");

            IntPtr nativeName = JNIEnv.NewString(serviceName);
            try {
                JValue* args = stackalloc JValue[1];
                args[0] = new JValue(nativeName);
                return JNIEnv.CallStaticBooleanMethod(class_ref, id_startAdvertisementService_Ljava_lang_String_, args);
            } finally {
                JNIEnv.DeleteLocalRef(nativeName);
            }
        }
    }
}
