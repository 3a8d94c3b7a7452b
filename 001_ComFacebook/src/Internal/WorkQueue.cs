/*
 * Exposes the Java WorkQueue class and its nested WorkItem and WorkNode types to managed code over
 * JNI. Calls from managed code look up a Java method ID once, cache it in a static field and
 * invoke it on the wrapped handle; calls from Java into managed overrides enter through the static
 * n_ callbacks, which the Get...Handler methods hand to the runtime as cached delegates. Each
 * virtual member picks a normal or a nonvirtual JNI call depending on whether the object is
 * exactly the bound type or a managed subclass. IWorkItemInvoker is the wrapper registered for the
 * WorkItem interface and keeps a per-instance global class reference that Dispose releases.
 */
using Android.Runtime;
using System;

namespace Com.Facebook.Internal
{
    [Register("com/facebook/internal/WorkQueue", DoNotGenerateAcw = true)]
    public class WorkQueue : Java.Lang.Object
    {
        /// <summary>
        /// Mirrors the Java constant DEFAULT_MAX_CONCURRENT; as a const, the value 8 is built into
        /// callers rather than read from Java.
        /// </summary>
        [Register("DEFAULT_MAX_CONCURRENT")]
        public const int DefaultMaxConcurrent = 8;

        /// <summary>
        /// Filled by FindClass on the first class_ref read and reused afterwards; zero means the
        /// class is not resolved yet.
        /// </summary>
        internal static IntPtr java_class_handle;
        static IntPtr id_ctor_ILjava_util_concurrent_Executor_;
        static IntPtr id_ctor_I;
        static IntPtr id_ctor;
        /// <summary>
        /// Each cb_ field holds the delegate the runtime uses when Java calls a managed override,
        /// and each id_ field caches the JNI method ID for calls from managed code into Java; both
        /// are filled on first use.
        /// </summary>
        static Delegate cb_addActiveWorkItem_Ljava_lang_Runnable_;
        static IntPtr id_addActiveWorkItem_Ljava_lang_Runnable_;
        static Delegate cb_addActiveWorkItem_Ljava_lang_Runnable_Z;
        static IntPtr id_addActiveWorkItem_Ljava_lang_Runnable_Z;
        static Delegate cb_validate;
        static IntPtr id_validate;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/facebook/internal/WorkQueue", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(WorkQueue); }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer says whether the wrapper takes over
        /// the passed reference.
        /// </summary>
        protected WorkQueue(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(ILjava/util/concurrent/Executor;)V", "")]
        public unsafe WorkQueue(int maxConcurrent, Java.Util.Concurrent.IExecutor executor)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means the Java peer already exists, so no second Java object is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            // Arguments are packed before the subclass check because both creation paths pass
            // them; the executor goes to Java as its object handle.
            JValue* args = stackalloc JValue[2];
            args[0] = new JValue(maxConcurrent);
            args[1] = new JValue(executor);
            // A managed subclass has its own Java class, so it is created by type and signature
            // rather than with WorkQueue's cached constructor ID.
            if (GetType() != typeof(WorkQueue)) {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "(ILjava/util/concurrent/Executor;)V", args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "(ILjava/util/concurrent/Executor;)V", args);
                return;
            }

            if (id_ctor_ILjava_util_concurrent_Executor_ == IntPtr.Zero)
                id_ctor_ILjava_util_concurrent_Executor_ = JNIEnv.GetMethodID(class_ref, "<init>", "(ILjava/util/concurrent/Executor;)V");
            // StartCreateInstance allocates the Java object and FinishCreateInstance runs its
            // constructor once the handle is set; TransferLocalRef hands the new local reference
            // to this wrapper.
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_ILjava_util_concurrent_Executor_, args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_ILjava_util_concurrent_Executor_, args);
        }

        [Register(".ctor", "(I)V", "")]
        public unsafe WorkQueue(int maxConcurrent)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // Same two creation paths as the executor constructor, with only the concurrency limit
            // passed.
            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(maxConcurrent);
            if (GetType() != typeof(WorkQueue)) {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "(I)V", args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "(I)V", args);
                return;
            }

            if (id_ctor_I == IntPtr.Zero)
                id_ctor_I = JNIEnv.GetMethodID(class_ref, "<init>", "(I)V");
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_I, args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_I, args);
        }

        [Register(".ctor", "()V", "")]
        public WorkQueue()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // Same flow as the other constructors, with no arguments.
            if (GetType() != typeof(WorkQueue)) {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V"), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V");
                return;
            }

            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
        }

        /// <summary>
        /// The Register attribute on AddActiveWorkItem(IRunnable) names this handler; the delegate
        /// is made once and kept in a static field so it stays reachable while Java may call it.
        /// </summary>
        static Delegate GetAddActiveWorkItem_Ljava_lang_Runnable_Handler()
        {
            if (cb_addActiveWorkItem_Ljava_lang_Runnable_ == null)
                cb_addActiveWorkItem_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_AddActiveWorkItem_Ljava_lang_Runnable_);
            return cb_addActiveWorkItem_Ljava_lang_Runnable_;
        }

        /// <summary>
        /// Wraps the receiver and the runnable without taking their references, which belong to the
        /// JNI caller, runs the managed method, which may be an override, and gives Java a new
        /// local reference to the result.
        /// </summary>
        static IntPtr n_AddActiveWorkItem_Ljava_lang_Runnable_(IntPtr jnienv, IntPtr native__this, IntPtr native_runnable)
        {
            var self = Java.Lang.Object.GetObject<WorkQueue>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var runnable = Java.Lang.Object.GetObject<Java.Lang.IRunnable>(native_runnable, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.AddActiveWorkItem(runnable));
        }

        [Register("addActiveWorkItem", "(Ljava/lang/Runnable;)Lcom/facebook/internal/WorkQueue$WorkItem;", "GetAddActiveWorkItem_Ljava_lang_Runnable_Handler")]
        public virtual unsafe IWorkItem AddActiveWorkItem(Java.Lang.IRunnable runnable)
        {
            if (id_addActiveWorkItem_Ljava_lang_Runnable_ == IntPtr.Zero)
                id_addActiveWorkItem_Ljava_lang_Runnable_ = JNIEnv.GetMethodID(class_ref, "addActiveWorkItem", "(Ljava/lang/Runnable;)Lcom/facebook/internal/WorkQueue$WorkItem;");

            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(runnable);
            // For an exact WorkQueue a normal virtual call is enough. For a managed subclass the
            // Java peer's method may route back into the managed override, so the call goes
            // nonvirtually to WorkQueue's own Java method, letting an override call base without
            // looping; that method ID is looked up on every call.
            if (GetType() == ThresholdType)
                return Java.Lang.Object.GetObject<IWorkItem>(JNIEnv.CallObjectMethod(Handle, id_addActiveWorkItem_Ljava_lang_Runnable_, args), JniHandleOwnership.TransferLocalRef);
            // GetObject takes over the returned local reference and wraps the result as IWorkItem,
            // whose Register attribute names IWorkItemInvoker as its wrapper type.
            return Java.Lang.Object.GetObject<IWorkItem>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "addActiveWorkItem", "(Ljava/lang/Runnable;)Lcom/facebook/internal/WorkQueue$WorkItem;"), args), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetAddActiveWorkItem_Ljava_lang_Runnable_ZHandler()
        {
            if (cb_addActiveWorkItem_Ljava_lang_Runnable_Z == null)
                cb_addActiveWorkItem_Ljava_lang_Runnable_Z = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr>)n_AddActiveWorkItem_Ljava_lang_Runnable_Z);
            return cb_addActiveWorkItem_Ljava_lang_Runnable_Z;
        }

        /// <summary>
        /// Same as the one-argument callback, with addToFront passed through unchanged.
        /// </summary>
        static IntPtr n_AddActiveWorkItem_Ljava_lang_Runnable_Z(IntPtr jnienv, IntPtr native__this, IntPtr native_runnable, bool addToFront)
        {
            var self = Java.Lang.Object.GetObject<WorkQueue>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var runnable = Java.Lang.Object.GetObject<Java.Lang.IRunnable>(native_runnable, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.AddActiveWorkItem(runnable, addToFront));
        }

        [Register("addActiveWorkItem", "(Ljava/lang/Runnable;Z)Lcom/facebook/internal/WorkQueue$WorkItem;", "GetAddActiveWorkItem_Ljava_lang_Runnable_ZHandler")]
        public virtual unsafe IWorkItem AddActiveWorkItem(Java.Lang.IRunnable runnable, bool addToFront)
        {
            if (id_addActiveWorkItem_Ljava_lang_Runnable_Z == IntPtr.Zero)
                id_addActiveWorkItem_Ljava_lang_Runnable_Z = JNIEnv.GetMethodID(class_ref, "addActiveWorkItem", "(Ljava/lang/Runnable;Z)Lcom/facebook/internal/WorkQueue$WorkItem;");

            JValue* args = stackalloc JValue[2];
            args[0] = new JValue(runnable);
            args[1] = new JValue(addToFront);
            // Same virtual or nonvirtual split as the one-argument overload.
            if (GetType() == ThresholdType)
                return Java.Lang.Object.GetObject<IWorkItem>(JNIEnv.CallObjectMethod(Handle, id_addActiveWorkItem_Ljava_lang_Runnable_Z, args), JniHandleOwnership.TransferLocalRef);
            return Java.Lang.Object.GetObject<IWorkItem>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "addActiveWorkItem", "(Ljava/lang/Runnable;Z)Lcom/facebook/internal/WorkQueue$WorkItem;"), args), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetValidateHandler()
        {
            if (cb_validate == null)
                cb_validate = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_Validate);
            return cb_validate;
        }

        /// <summary>
        /// Lets Java reach a managed override of Validate; the receiver's reference stays with the
        /// JNI caller.
        /// </summary>
        static void n_Validate(IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<WorkQueue>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Validate();
        }

        [Register("validate", "()V", "GetValidateHandler")]
        public virtual void Validate()
        {
            if (id_validate == IntPtr.Zero)
                id_validate = JNIEnv.GetMethodID(class_ref, "validate", "()V");

            // Same virtual or nonvirtual split as AddActiveWorkItem, so an override can call base
            // without looping.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_validate);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "validate", "()V"));
        }

        /// <summary>
        /// Wraps a Java object seen only as WorkItem. Unlike the classes with static IDs, it keeps
        /// the object's actual class and its method IDs per instance, since different
        /// implementations can stand behind the interface.
        /// </summary>
        [Register("com/facebook/internal/WorkQueue$WorkItem", DoNotGenerateAcw = true)]
        internal class IWorkItemInvoker : Java.Lang.Object, IWorkItem
        {
            /// <summary>
            /// Resolved once when the type is first used; Validate checks incoming handles against
            /// it.
            /// </summary>
            static IntPtr java_class_ref = JNIEnv.FindClass("com/facebook/internal/WorkQueue$WorkItem");

            /// <summary>
            /// Global reference to the wrapped object's concrete class, set in the constructor and
            /// released in Dispose.
            /// </summary>
            IntPtr class_ref;
            static Delegate cb_isRunning;
            IntPtr id_isRunning;
            static Delegate cb_cancel;
            IntPtr id_cancel;
            static Delegate cb_moveToFront;
            IntPtr id_moveToFront;

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override Type ThresholdType
            {
                get { return typeof(IWorkItemInvoker); }
            }

            public static IWorkItem GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<IWorkItem>(handle, transfer);
            }

            /// <summary>
            /// Runs before the base constructor, so a handle to an object that is not a WorkItem is
            /// rejected with InvalidCastException, naming the object's class, before the wrapper
            /// takes it over.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance(handle), "com.facebook.internal.WorkQueue.WorkItem"));
                return handle;
            }

            /// <summary>
            /// Zeroing class_ref after the delete keeps a second Dispose from deleting the same
            /// global reference again; the base then releases the object handle.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            public IWorkItemInvoker(IntPtr handle, JniHandleOwnership transfer)
                : base(Validate(handle), transfer)
            {
                // GetObjectClass returns a local reference that would not outlive the current JNI
                // frame, so it is promoted to a global reference and the local one is freed at
                // once.
                IntPtr localRef = JNIEnv.GetObjectClass(Handle);
                class_ref = JNIEnv.NewGlobalRef(localRef);
                JNIEnv.DeleteLocalRef(localRef);
            }

            static Delegate GetIsRunningHandler()
            {
                if (cb_isRunning == null)
                    cb_isRunning = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsRunning);
                return cb_isRunning;
            }

            /// <summary>
            /// Lets Java reach a managed IWorkItem implementation; the receiver is wrapped without
            /// taking its reference and the call is forwarded.
            /// </summary>
            static bool n_IsRunning(IntPtr jnienv, IntPtr native__this)
            {
                return Java.Lang.Object.GetObject<IWorkItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsRunning;
            }

            public bool IsRunning
            {
                get {
                    // The ID is looked up on this instance's concrete class, so it is stored per
                    // instance rather than shared; a plain virtual call is enough because the Java
                    // object's own method is the target.
                    if (id_isRunning == IntPtr.Zero)
                        id_isRunning = JNIEnv.GetMethodID(class_ref, "isRunning", "()Z");
                    return JNIEnv.CallBooleanMethod(Handle, id_isRunning);
                }
            }

            static Delegate GetCancelHandler()
            {
                if (cb_cancel == null)
                    cb_cancel = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_Cancel);
                return cb_cancel;
            }

            static bool n_Cancel(IntPtr jnienv, IntPtr native__this)
            {
                return Java.Lang.Object.GetObject<IWorkItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Cancel();
            }

            public bool Cancel()
            {
                // Per-instance lazy lookup, as in IsRunning.
                if (id_cancel == IntPtr.Zero)
                    id_cancel = JNIEnv.GetMethodID(class_ref, "cancel", "()Z");
                return JNIEnv.CallBooleanMethod(Handle, id_cancel);
            }

            static Delegate GetMoveToFrontHandler()
            {
                if (cb_moveToFront == null)
                    cb_moveToFront = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_MoveToFront);
                return cb_moveToFront;
            }

            static void n_MoveToFront(IntPtr jnienv, IntPtr native__this)
            {
                Java.Lang.Object.GetObject<IWorkItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).MoveToFront();
            }

            public void MoveToFront()
            {
                if (id_moveToFront == IntPtr.Zero)
                    id_moveToFront = JNIEnv.GetMethodID(class_ref, "moveToFront", "()V");
                JNIEnv.CallVoidMethod(Handle, id_moveToFront);
            }
        }

        /// <summary>
        /// Wraps the Java WorkNode class, which implements WorkItem. Its only constructor is the
        /// protected handle one, so managed code gets instances by wrapping existing Java objects
        /// or through subclasses.
        /// </summary>
        [Register("com/facebook/internal/WorkQueue$WorkNode", DoNotGenerateAcw = true)]
        public class WorkNode : Java.Lang.Object, IWorkItem
        {
            /// <summary>
            /// Unlike IWorkItemInvoker, every WorkNode wrapper shares one resolved class and
            /// statically cached method IDs.
            /// </summary>
            internal static IntPtr java_class_handle;
            static Delegate cb_isRunning;
            static IntPtr id_isRunning;
            static Delegate cb_cancel;
            static IntPtr id_cancel;
            static Delegate cb_moveToFront;
            static IntPtr id_moveToFront;

            internal static IntPtr class_ref
            {
                get { return JNIEnv.FindClass("com/facebook/internal/WorkQueue$WorkNode", ref java_class_handle); }
            }

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override Type ThresholdType
            {
                get { return typeof(WorkNode); }
            }

            protected WorkNode(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            static Delegate GetIsRunningHandler()
            {
                if (cb_isRunning == null)
                    cb_isRunning = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsRunning);
                return cb_isRunning;
            }

            static bool n_IsRunning(IntPtr jnienv, IntPtr native__this)
            {
                return Java.Lang.Object.GetObject<WorkNode>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsRunning;
            }

            public virtual bool IsRunning
            {
                [Register("isRunning", "()Z", "GetIsRunningHandler")]
                get {
                    if (id_isRunning == IntPtr.Zero)
                        id_isRunning = JNIEnv.GetMethodID(class_ref, "isRunning", "()Z");
                    // For an exact WorkNode a virtual call is used; for a managed subclass the
                    // call goes nonvirtually to WorkNode's own Java method so an override calling
                    // base doesn't recurse.
                    if (GetType() == ThresholdType)
                        return JNIEnv.CallBooleanMethod(Handle, id_isRunning);
                    return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "isRunning", "()Z"));
                }
            }

            static Delegate GetCancelHandler()
            {
                if (cb_cancel == null)
                    cb_cancel = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_Cancel);
                return cb_cancel;
            }

            static bool n_Cancel(IntPtr jnienv, IntPtr native__this)
            {
                return Java.Lang.Object.GetObject<WorkNode>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Cancel();
            }

            [Register("cancel", "()Z", "GetCancelHandler")]
            public virtual bool Cancel()
            {
                if (id_cancel == IntPtr.Zero)
                    id_cancel = JNIEnv.GetMethodID(class_ref, "cancel", "()Z");
                // Same virtual or nonvirtual split as IsRunning.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallBooleanMethod(Handle, id_cancel);
                return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "cancel", "()Z"));
            }

            static Delegate GetMoveToFrontHandler()
            {
                if (cb_moveToFront == null)
                    cb_moveToFront = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_MoveToFront);
                return cb_moveToFront;
            }

            static void n_MoveToFront(IntPtr jnienv, IntPtr native__this)
            {
                Java.Lang.Object.GetObject<WorkNode>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).MoveToFront();
            }

            [Register("moveToFront", "()V", "GetMoveToFrontHandler")]
            public virtual void MoveToFront()
            {
                if (id_moveToFront == IntPtr.Zero)
                    id_moveToFront = JNIEnv.GetMethodID(class_ref, "moveToFront", "()V");
                // Same virtual or nonvirtual split as IsRunning.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_moveToFront);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "moveToFront", "()V"));
            }
        }

        /// <summary>
        /// The Register attribute names IWorkItemInvoker as the wrapper for Java objects exposed as
        /// WorkItem, and each member's connector string points at its handler inside that invoker
        /// class.
        /// </summary>
        [Register("com/facebook/internal/WorkQueue$WorkItem", "", "Com.Facebook.Internal.WorkQueue/IWorkItemInvoker")]
        public interface IWorkItem : global::Android.Runtime.IJavaObject, IDisposable
        {
            bool IsRunning
            {
                [Register("isRunning", "()Z", "GetIsRunningHandler:Com.Facebook.Internal.WorkQueue/IWorkItemInvoker, BindFacebook")]
                get;
            }

            [Register("cancel", "()Z", "GetCancelHandler:Com.Facebook.Internal.WorkQueue/IWorkItemInvoker, BindFacebook")]
            bool Cancel();

            [Register("moveToFront", "()V", "GetMoveToFrontHandler:Com.Facebook.Internal.WorkQueue/IWorkItemInvoker, BindFacebook")]
            void MoveToFront();
        }
    }
}
