/*
 * Wraps a Java object of class com/raltania/android/model/GetFinancialTransactionsRequest so C#
 * code can create one and read or write its eight properties: six as .NET strings and two as boxed
 * Java Long and Integer objects. No property value is kept on the C# side. Each accessor looks up
 * a Java method ID once, caches it in a static field, and calls the matching Java getter or setter
 * through JNI on Handle, which a constructor sets. Calls also run the other way: each n_ method is
 * an entry point Java reaches on a managed subclass, and it forwards to the virtual C# property so
 * overrides run. The class handle, method IDs and callback delegates are static and shared by all
 * instances.
 */
using System;
using Android.Runtime;

namespace Com.Raltania.Android.Model
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.raltania.android.model']/class[@name='GetFinancialTransactionsRequest']"
    [global::Android.Runtime.Register("com/raltania/android/model/GetFinancialTransactionsRequest", DoNotGenerateAcw=true)]
    public class GetFinancialTransactionsRequest : global::Java.Lang.Object
    {

        /// <summary>
        /// Cache for the Java class reference. It starts at zero and is filled by the first read of
        /// class_ref, so every later lookup reuses it instead of searching the class path again.
        /// </summary>
        internal static System.IntPtr java_class_handle;
        /// <summary>
        /// Resolves the Java class through JNIEnv.FindClass, passing java_class_handle by ref so
        /// the lookup happens once and the cached handle is returned afterwards. Every method-ID
        /// lookup in this class depends on it.
        /// </summary>
        internal static System.IntPtr class_ref {
            get {
                return global::Android.Runtime.JNIEnv.FindClass ("com/raltania/android/model/GetFinancialTransactionsRequest", ref java_class_handle);
            }
        }

        /// <summary>
        /// Gives the Java side of the threshold check used by every accessor. When a C# subclass is
        /// in use, the accessors call the Java method on this class non-virtually, so the Java
        /// implementation here runs rather than a subclass override.
        /// </summary>
        protected override System.IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// The exact C# type that the accessors compare GetType() against. An equal result means a
        /// plain instance of this class, so a normal virtual JNI call is enough. Any other result
        /// means a subclass, and the non-virtual path is taken.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (GetFinancialTransactionsRequest); }
        }

        /// <summary>
        /// Wraps a Java object that already exists, for example one returned from Java, without
        /// creating a new one. The transfer argument tells the base class whether to take over the
        /// given JNI reference or leave it with the caller.
        /// </summary>
        protected GetFinancialTransactionsRequest (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Method ID of the Java no-argument constructor, with signature ()V. It is looked up the
        /// first time a plain instance is created and reused for every later construction.
        /// </summary>
        static System.IntPtr id_ctor;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.raltania.android.model']/class[@name='GetFinancialTransactionsRequest']/constructor[@name='GetFinancialTransactionsRequest' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public GetFinancialTransactionsRequest ()
            : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // The base call passes IntPtr.Zero. A non-zero Handle here means a Java peer is
            // already attached to this instance, so creating a second Java object is skipped.
            if (Handle != global::System.IntPtr.Zero)
                return;

            try {
                // For a C# subclass, the Java object has to be an instance of the subclass's own
                // Java counterpart, found from GetType(), not of this class. Otherwise Java calls
                // would never reach the subclass overrides.
                if (GetType () != typeof (GetFinancialTransactionsRequest)) {
                    SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    // Runs the Java ()V constructor only after SetHandle has attached the new, not
                    // yet initialised object. The managed peer therefore already exists if the
                    // Java constructor calls back into managed code.
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }

                // Looks up the constructor ID lazily on first use. A plain instance is then
                // created directly from class_ref and that ID.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                // TransferLocalRef hands the local reference returned by StartCreateInstance to
                // this object, which keeps its own lasting reference from then on.
                SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
                        JniHandleOwnership.TransferLocalRef);
                // Completes construction by invoking <init> on the object attached just above.
                // After this step Handle refers to a fully built Java object that the property
                // accessors can use.
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }

        /// <summary>
        /// Delegate for the Java getSellerId callback. It is created on first request and then
        /// shared, so the runtime gets the same delegate for every registration.
        /// </summary>
        private static Delegate cb_getSellerId;
#pragma warning disable 0169
        /// <summary>
        /// Named as the third argument of the getter's Register attribute. The runtime calls it to
        /// obtain the native callback when it binds getSellerId for a Java subclass counterpart.
        /// CreateDelegate wraps n_GetSellerId so that managed exceptions are handled at the JNI
        /// boundary.
        /// </summary>
        static Delegate GetGetSellerIdHandler ()
        {
            if (cb_getSellerId == null)
                cb_getSellerId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSellerId);
            return cb_getSellerId;
        }

        /// <summary>
        /// Entry point used when Java calls getSellerId on a managed subclass. It maps native__this
        /// to its C# peer with DoNotTransfer, because the reference belongs to the calling Java
        /// frame, and then reads the virtual SellerId so an override takes effect.
        /// </summary>
        static IntPtr n_GetSellerId (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the .NET string into a new Java string reference and returns it to the Java
            // caller as the method result.
            return JNIEnv.NewString (__this.SellerId);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the Java setSellerId(String) callback. Like the getter delegate, it
        /// is built once and reused.
        /// </summary>
        private static Delegate cb_setSellerId_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Connector named in the setter's Register attribute. It builds the delegate around
        /// n_SetSellerId_Ljava_lang_String_ on first use and returns the cached one afterwards.
        /// </summary>
        static Delegate GetSetSellerId_Ljava_lang_String_Handler ()
        {
            if (cb_setSellerId_Ljava_lang_String_ == null)
                cb_setSellerId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSellerId_Ljava_lang_String_);
            return cb_setSellerId_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed path for setSellerId. native_p0 is the Java string argument, and the
        /// caller still owns its reference.
        /// </summary>
        static void n_SetSellerId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer copies the Java string into a .NET string without releasing native_p0,
            // which stays valid for the Java caller.
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            // Assigns through the virtual property, so a subclass override receives the value.
            __this.SellerId = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Method IDs for getSellerId and setSellerId on this class. Each is zero until its
        /// accessor first runs.
        /// </summary>
        static IntPtr id_getSellerId;
        static IntPtr id_setSellerId_Ljava_lang_String_;
        // Metadata.xml XPath property reference: path="/api/package[@name='com.raltania.android.model']/class[@name='GetFinancialTransactionsRequest']/property[@name='sellerId']"
        public virtual unsafe string SellerId {
            // Binds this getter to Java getSellerId()Ljava/lang/String; and names the handler
            // connector used when Java calls it on a subclass.
            [global::Android.Runtime.Register ("getSellerId", "()Ljava/lang/String;", "GetGetSellerIdHandler")]
            get {
                // Resolves the method ID once from class_ref. This ID is used only on the
                // virtual-call branch below.
                if (id_getSellerId == IntPtr.Zero)
                    id_getSellerId = JNIEnv.GetMethodID (class_ref, "getSellerId", "()Ljava/lang/String;");
                try {

                    // A plain instance uses a virtual call with the cached ID. A subclass instead
                    // calls this class's Java method non-virtually through ThresholdClass, so a
                    // Java override that leads back into managed code cannot loop. That branch
                    // looks up its method ID on every call. GetString with TransferLocalRef
                    // converts the result and releases the returned local reference.
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSellerId), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSellerId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            // Binds the setter to Java setSellerId(Ljava/lang/String;)V with its matching callback
            // connector.
            [global::Android.Runtime.Register ("setSellerId", "(Ljava/lang/String;)V", "GetSetSellerId_Ljava_lang_String_Handler")]
            set {
                if (id_setSellerId_Ljava_lang_String_ == IntPtr.Zero)
                    id_setSellerId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSellerId", "(Ljava/lang/String;)V");
                // Creates a local JNI reference holding a Java copy of value. The finally block
                // below releases it whichever branch runs and whether or not the call throws.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    // A one-slot argument array on the stack, matching the single parameter of the
                    // Java setter. It is valid only until the setter returns, which is long enough
                    // because the JNI call completes before that.
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_value);
                    // Same dispatch choice as the getter: a virtual call for a plain instance, and
                    // a non-virtual call through ThresholdClass for a subclass.
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod  (Handle, id_setSellerId_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSellerId", "(Ljava/lang/String;)V"), __args);
                } finally {
                    // Frees the temporary Java string. The Java setter has already run by this
                    // point, so the local reference is no longer needed, and freeing it keeps
                    // local references from building up across repeated sets.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Callback delegate for getSellerPaymeId, filled on first request and reused, exactly as
        /// for getSellerId.
        /// </summary>
        private static Delegate cb_getSellerPaymeId;
#pragma warning disable 0169
        /// <summary>
        /// Connector named by the SellerPaymeId getter's Register attribute. It wraps
        /// n_GetSellerPaymeId once.
        /// </summary>
        static Delegate GetGetSellerPaymeIdHandler ()
        {
            if (cb_getSellerPaymeId == null)
                cb_getSellerPaymeId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSellerPaymeId);
            return cb_getSellerPaymeId;
        }

        /// <summary>
        /// Called from Java on a managed subclass. It resolves the C# peer without taking ownership
        /// of native__this, reads the virtual SellerPaymeId, and returns a new Java string built
        /// from the result.
        /// </summary>
        static IntPtr n_GetSellerPaymeId (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.SellerPaymeId);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the setSellerPaymeId(String) callback.
        /// </summary>
        private static Delegate cb_setSellerPaymeId_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate around n_SetSellerPaymeId_Ljava_lang_String_ on first call and
        /// returns it afterwards.
        /// </summary>
        static Delegate GetSetSellerPaymeId_Ljava_lang_String_Handler ()
        {
            if (cb_setSellerPaymeId_Ljava_lang_String_ == null)
                cb_setSellerPaymeId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSellerPaymeId_Ljava_lang_String_);
            return cb_setSellerPaymeId_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed path for setSellerPaymeId. The string argument is copied without
        /// releasing the caller's reference, then stored through the virtual property.
        /// </summary>
        static void n_SetSellerPaymeId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SellerPaymeId = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Lazily filled method IDs for getSellerPaymeId and setSellerPaymeId.
        /// </summary>
        static IntPtr id_getSellerPaymeId;
        static IntPtr id_setSellerPaymeId_Ljava_lang_String_;
        // Metadata.xml XPath property reference: path="/api/package[@name='com.raltania.android.model']/class[@name='GetFinancialTransactionsRequest']/property[@name='sellerPaymeId']"
        public virtual unsafe string SellerPaymeId {
            // Java binding for getSellerPaymeId()Ljava/lang/String; together with its callback
            // connector.
            [global::Android.Runtime.Register ("getSellerPaymeId", "()Ljava/lang/String;", "GetGetSellerPaymeIdHandler")]
            get {
                // Looks up the ID on first use. Later reads reuse the static value.
                if (id_getSellerPaymeId == IntPtr.Zero)
                    id_getSellerPaymeId = JNIEnv.GetMethodID (class_ref, "getSellerPaymeId", "()Ljava/lang/String;");
                try {

                    // A plain instance calls virtually. A subclass calls this class's Java getter
                    // non-virtually, looking up that ID on each call, and the returned local
                    // reference is released after conversion.
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSellerPaymeId), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSellerPaymeId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            // Java binding for setSellerPaymeId(Ljava/lang/String;)V together with its callback
            // connector.
            [global::Android.Runtime.Register ("setSellerPaymeId", "(Ljava/lang/String;)V", "GetSetSellerPaymeId_Ljava_lang_String_Handler")]
            set {
                if (id_setSellerPaymeId_Ljava_lang_String_ == IntPtr.Zero)
                    id_setSellerPaymeId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSellerPaymeId", "(Ljava/lang/String;)V");
                // Temporary Java string for value, released in the finally block below.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    // Single JValue argument slot on the stack, holding the Java string reference.
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_value);
                    // Chooses between a virtual and a non-virtual call, as every setter in this
                    // class does.
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod  (Handle, id_setSellerPaymeId_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSellerPaymeId", "(Ljava/lang/String;)V"), __args);
                } finally {
                    // Releases the temporary string reference after the Java setter returns or
                    // throws.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for the getTranCreated callback.
        /// </summary>
        private static Delegate cb_getTranCreated;
#pragma warning disable 0169
        /// <summary>
        /// Handler connector for TranCreated reads coming from Java. It creates the wrapped
        /// delegate once.
        /// </summary>
        static Delegate GetGetTranCreatedHandler ()
        {
            if (cb_getTranCreated == null)
                cb_getTranCreated = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTranCreated);
            return cb_getTranCreated;
        }

        /// <summary>
        /// Maps the Java receiver to its C# peer and returns a fresh Java string built from the
        /// virtual TranCreated.
        /// </summary>
        static IntPtr n_GetTranCreated (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.TranCreated);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the setTranCreated(String) callback.
        /// </summary>
        private static Delegate cb_setTranCreated_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Creates and caches the setter callback delegate for TranCreated.
        /// </summary>
        static Delegate GetSetTranCreated_Ljava_lang_String_Handler ()
        {
            if (cb_setTranCreated_Ljava_lang_String_ == null)
                cb_setTranCreated_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTranCreated_Ljava_lang_String_);
            return cb_setTranCreated_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the Java string argument into .NET, leaving the caller's reference in place, and
        /// assigns it through the virtual TranCreated.
        /// </summary>
        static void n_SetTranCreated_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.TranCreated = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Method IDs for the TranCreated getter and setter, resolved on first use.
        /// </summary>
        static IntPtr id_getTranCreated;
        static IntPtr id_setTranCreated_Ljava_lang_String_;
        // Metadata.xml XPath property reference: path="/api/package[@name='com.raltania.android.model']/class[@name='GetFinancialTransactionsRequest']/property[@name='tranCreated']"
        public virtual unsafe string TranCreated {
            // Ties this getter to getTranCreated()Ljava/lang/String;.
            [global::Android.Runtime.Register ("getTranCreated", "()Ljava/lang/String;", "GetGetTranCreatedHandler")]
            get {
                // The ID is cached once for the virtual path.
                if (id_getTranCreated == IntPtr.Zero)
                    id_getTranCreated = JNIEnv.GetMethodID (class_ref, "getTranCreated", "()Ljava/lang/String;");
                try {

                    // Virtual call for a plain instance, non-virtual call through ThresholdClass
                    // for a subclass. The Java string result is converted and its local reference
                    // released.
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTranCreated), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTranCreated", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            // Ties this setter to setTranCreated(Ljava/lang/String;)V.
            [global::Android.Runtime.Register ("setTranCreated", "(Ljava/lang/String;)V", "GetSetTranCreated_Ljava_lang_String_Handler")]
            set {
                if (id_setTranCreated_Ljava_lang_String_ == IntPtr.Zero)
                    id_setTranCreated_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTranCreated", "(Ljava/lang/String;)V");
                // Converts value into a temporary Java string that the finally block deletes.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    // One stack-allocated argument slot holding the string reference.
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_value);
                    // Same threshold test as in the getter, deciding between a virtual and a
                    // non-virtual call.
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod  (Handle, id_setTranCreated_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTranCreated", "(Ljava/lang/String;)V"), __args);
                } finally {
                    // Deletes the temporary reference whether the call succeeded or threw.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for the getTranCreatedMax callback.
        /// </summary>
        private static Delegate cb_getTranCreatedMax;
#pragma warning disable 0169
        /// <summary>
        /// Connector for the TranCreatedMax getter. It wraps n_GetTranCreatedMax once.
        /// </summary>
        static Delegate GetGetTranCreatedMaxHandler ()
        {
            if (cb_getTranCreatedMax == null)
                cb_getTranCreatedMax = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTranCreatedMax);
            return cb_getTranCreatedMax;
        }

        /// <summary>
        /// Returns the virtual TranCreatedMax to Java as a newly created Java string.
        /// </summary>
        static IntPtr n_GetTranCreatedMax (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.TranCreatedMax);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the setTranCreatedMax(String) callback.
        /// </summary>
        private static Delegate cb_setTranCreatedMax_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Builds and caches the setter delegate for TranCreatedMax.
        /// </summary>
        static Delegate GetSetTranCreatedMax_Ljava_lang_String_Handler ()
        {
            if (cb_setTranCreatedMax_Ljava_lang_String_ == null)
                cb_setTranCreatedMax_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTranCreatedMax_Ljava_lang_String_);
            return cb_setTranCreatedMax_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the Java argument into a .NET string and assigns it through the virtual property,
        /// leaving the caller's reference alone.
        /// </summary>
        static void n_SetTranCreatedMax_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.TranCreatedMax = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Method IDs for the TranCreatedMax accessors, zero until first use.
        /// </summary>
        static IntPtr id_getTranCreatedMax;
        static IntPtr id_setTranCreatedMax_Ljava_lang_String_;
        // Metadata.xml XPath property reference: path="/api/package[@name='com.raltania.android.model']/class[@name='GetFinancialTransactionsRequest']/property[@name='tranCreatedMax']"
        public virtual unsafe string TranCreatedMax {
            // Binds to getTranCreatedMax()Ljava/lang/String;.
            [global::Android.Runtime.Register ("getTranCreatedMax", "()Ljava/lang/String;", "GetGetTranCreatedMaxHandler")]
            get {
                // Caches the getter ID for the virtual path.
                if (id_getTranCreatedMax == IntPtr.Zero)
                    id_getTranCreatedMax = JNIEnv.GetMethodID (class_ref, "getTranCreatedMax", "()Ljava/lang/String;");
                try {

                    // Dispatch by exact type, then conversion of the returned Java string with
                    // release of its local reference.
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTranCreatedMax), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTranCreatedMax", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            // Binds to setTranCreatedMax(Ljava/lang/String;)V.
            [global::Android.Runtime.Register ("setTranCreatedMax", "(Ljava/lang/String;)V", "GetSetTranCreatedMax_Ljava_lang_String_Handler")]
            set {
                if (id_setTranCreatedMax_Ljava_lang_String_ == IntPtr.Zero)
                    id_setTranCreatedMax_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTranCreatedMax", "(Ljava/lang/String;)V");
                // Temporary Java string for value, freed in the finally block.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    // Argument slot for the one string parameter.
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_value);
                    // Chooses a virtual or non-virtual Java call based on GetType().
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod  (Handle, id_setTranCreatedMax_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTranCreatedMax", "(Ljava/lang/String;)V"), __args);
                } finally {
                    // Releases the temporary string reference on every exit path.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for the getTranCreatedMin callback.
        /// </summary>
        private static Delegate cb_getTranCreatedMin;
#pragma warning disable 0169
        /// <summary>
        /// Connector for the TranCreatedMin getter, built on first request.
        /// </summary>
        static Delegate GetGetTranCreatedMinHandler ()
        {
            if (cb_getTranCreatedMin == null)
                cb_getTranCreatedMin = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTranCreatedMin);
            return cb_getTranCreatedMin;
        }

        /// <summary>
        /// Returns the virtual TranCreatedMin to Java as a new Java string.
        /// </summary>
        static IntPtr n_GetTranCreatedMin (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.TranCreatedMin);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the setTranCreatedMin(String) callback.
        /// </summary>
        private static Delegate cb_setTranCreatedMin_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Builds and caches the setter delegate for TranCreatedMin.
        /// </summary>
        static Delegate GetSetTranCreatedMin_Ljava_lang_String_Handler ()
        {
            if (cb_setTranCreatedMin_Ljava_lang_String_ == null)
                cb_setTranCreatedMin_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTranCreatedMin_Ljava_lang_String_);
            return cb_setTranCreatedMin_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the Java string argument and stores it through the virtual TranCreatedMin.
        /// </summary>
        static void n_SetTranCreatedMin_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.TranCreatedMin = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Lazily filled method IDs for the TranCreatedMin accessors.
        /// </summary>
        static IntPtr id_getTranCreatedMin;
        static IntPtr id_setTranCreatedMin_Ljava_lang_String_;
        // Metadata.xml XPath property reference: path="/api/package[@name='com.raltania.android.model']/class[@name='GetFinancialTransactionsRequest']/property[@name='tranCreatedMin']"
        public virtual unsafe string TranCreatedMin {
            // Binds to getTranCreatedMin()Ljava/lang/String;.
            [global::Android.Runtime.Register ("getTranCreatedMin", "()Ljava/lang/String;", "GetGetTranCreatedMinHandler")]
            get {
                // Looks up the getter ID once.
                if (id_getTranCreatedMin == IntPtr.Zero)
                    id_getTranCreatedMin = JNIEnv.GetMethodID (class_ref, "getTranCreatedMin", "()Ljava/lang/String;");
                try {

                    // Virtual or non-virtual call by exact type. The result is converted and its
                    // local reference dropped.
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTranCreatedMin), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTranCreatedMin", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            // Binds to setTranCreatedMin(Ljava/lang/String;)V.
            [global::Android.Runtime.Register ("setTranCreatedMin", "(Ljava/lang/String;)V", "GetSetTranCreatedMin_Ljava_lang_String_Handler")]
            set {
                if (id_setTranCreatedMin_Ljava_lang_String_ == IntPtr.Zero)
                    id_setTranCreatedMin_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTranCreatedMin", "(Ljava/lang/String;)V");
                // Java copy of value, owned here until the finally block deletes it.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    // Single stack argument for the Java setter.
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_value);
                    // Same threshold-based dispatch as the other setters.
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod  (Handle, id_setTranCreatedMin_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTranCreatedMin", "(Ljava/lang/String;)V"), __args);
                } finally {
                    // Frees the temporary string reference whether the call returns or throws.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for the getTranCurrency callback.
        /// </summary>
        private static Delegate cb_getTranCurrency;
#pragma warning disable 0169
        /// <summary>
        /// Connector for the TranCurrency getter, created once.
        /// </summary>
        static Delegate GetGetTranCurrencyHandler ()
        {
            if (cb_getTranCurrency == null)
                cb_getTranCurrency = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTranCurrency);
            return cb_getTranCurrency;
        }

        /// <summary>
        /// Returns the virtual TranCurrency to Java as a new Java string.
        /// </summary>
        static IntPtr n_GetTranCurrency (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.TranCurrency);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the setTranCurrency(String) callback.
        /// </summary>
        private static Delegate cb_setTranCurrency_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Builds and caches the setter delegate for TranCurrency.
        /// </summary>
        static Delegate GetSetTranCurrency_Ljava_lang_String_Handler ()
        {
            if (cb_setTranCurrency_Ljava_lang_String_ == null)
                cb_setTranCurrency_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTranCurrency_Ljava_lang_String_);
            return cb_setTranCurrency_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the Java string argument without releasing it and assigns it through the virtual
        /// TranCurrency.
        /// </summary>
        static void n_SetTranCurrency_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.TranCurrency = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Method IDs for the TranCurrency getter and setter, resolved on first use.
        /// </summary>
        static IntPtr id_getTranCurrency;
        static IntPtr id_setTranCurrency_Ljava_lang_String_;
        // Metadata.xml XPath property reference: path="/api/package[@name='com.raltania.android.model']/class[@name='GetFinancialTransactionsRequest']/property[@name='tranCurrency']"
        public virtual unsafe string TranCurrency {
            // Binds to getTranCurrency()Ljava/lang/String;.
            [global::Android.Runtime.Register ("getTranCurrency", "()Ljava/lang/String;", "GetGetTranCurrencyHandler")]
            get {
                // Caches the getter ID.
                if (id_getTranCurrency == IntPtr.Zero)
                    id_getTranCurrency = JNIEnv.GetMethodID (class_ref, "getTranCurrency", "()Ljava/lang/String;");
                try {

                    // Dispatches virtually or non-virtually, then converts the Java string and
                    // releases the local reference.
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTranCurrency), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTranCurrency", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            // Binds to setTranCurrency(Ljava/lang/String;)V.
            [global::Android.Runtime.Register ("setTranCurrency", "(Ljava/lang/String;)V", "GetSetTranCurrency_Ljava_lang_String_Handler")]
            set {
                if (id_setTranCurrency_Ljava_lang_String_ == IntPtr.Zero)
                    id_setTranCurrency_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTranCurrency", "(Ljava/lang/String;)V");
                // Temporary Java string for value, deleted in the finally block.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    // One-element JValue array holding the string reference.
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_value);
                    // Threshold check picking a virtual or non-virtual call.
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod  (Handle, id_setTranCurrency_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTranCurrency", "(Ljava/lang/String;)V"), __args);
                } finally {
                    // Releases the temporary string reference on every exit path.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for the getTranTotal callback, whose Java return type is Long.
        /// </summary>
        private static Delegate cb_getTranTotal;
#pragma warning disable 0169
        /// <summary>
        /// Connector for the TranTotal getter. Its delegate has the same IntPtr shape as the string
        /// getters, because a Long is also passed as an object reference.
        /// </summary>
        static Delegate GetGetTranTotalHandler ()
        {
            if (cb_getTranTotal == null)
                cb_getTranTotal = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTranTotal);
            return cb_getTranTotal;
        }

        /// <summary>
        /// Unlike the string getters, no new Java string is built here. ToLocalJniHandle returns a
        /// new local reference to the Java Long behind the C# wrapper from the virtual TranTotal.
        /// </summary>
        static IntPtr n_GetTranTotal (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.TranTotal);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the setTranTotal(Long) callback.
        /// </summary>
        private static Delegate cb_setTranTotal_Ljava_lang_Long_;
#pragma warning disable 0169
        /// <summary>
        /// Builds and caches the setter delegate for TranTotal.
        /// </summary>
        static Delegate GetSetTranTotal_Ljava_lang_Long_Handler ()
        {
            if (cb_setTranTotal_Ljava_lang_Long_ == null)
                cb_setTranTotal_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTranTotal_Ljava_lang_Long_);
            return cb_setTranTotal_Ljava_lang_Long_;
        }

        /// <summary>
        /// Java-to-managed path for setTranTotal. native_p0 refers to a Java Long object, not a
        /// string.
        /// </summary>
        static void n_SetTranTotal_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Gets a C# Java.Lang.Long wrapper for the argument with DoNotTransfer, so the Java
            // caller keeps ownership of its reference.
            global::Java.Lang.Long p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.TranTotal = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Method IDs for the TranTotal accessors, using Ljava/lang/Long; signatures.
        /// </summary>
        static IntPtr id_getTranTotal;
        static IntPtr id_setTranTotal_Ljava_lang_Long_;
        // Metadata.xml XPath property reference: path="/api/package[@name='com.raltania.android.model']/class[@name='GetFinancialTransactionsRequest']/property[@name='tranTotal']"
        public virtual unsafe global::Java.Lang.Long TranTotal {
            // Binds to getTranTotal()Ljava/lang/Long;.
            [global::Android.Runtime.Register ("getTranTotal", "()Ljava/lang/Long;", "GetGetTranTotalHandler")]
            get {
                // Caches the getter ID on first read.
                if (id_getTranTotal == IntPtr.Zero)
                    id_getTranTotal = JNIEnv.GetMethodID (class_ref, "getTranTotal", "()Ljava/lang/Long;");
                try {

                    // The returned reference is wrapped as a Java.Lang.Long through GetObject, and
                    // TransferLocalRef passes ownership of that local reference to the wrapper
                    // lookup. The dispatch choice matches the string getters.
                    if (GetType () == ThresholdType)
                        return global::Java.Lang.Object.GetObject<Java.Lang.Long> (JNIEnv.CallObjectMethod  (Handle, id_getTranTotal), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<Java.Lang.Long> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTranTotal", "()Ljava/lang/Long;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            // Binds to setTranTotal(Ljava/lang/Long;)V.
            [global::Android.Runtime.Register ("setTranTotal", "(Ljava/lang/Long;)V", "GetSetTranTotal_Ljava_lang_Long_Handler")]
            set {
                // Caches the setter ID on first write.
                if (id_setTranTotal_Ljava_lang_Long_ == IntPtr.Zero)
                    id_setTranTotal_Ljava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "setTranTotal", "(Ljava/lang/Long;)V");
                // Nothing is created or freed here, unlike the string setters. The JValue uses the
                // reference already held by the value wrapper, which stays owned by that object.
                try {
                    JValue* __args = stackalloc JValue [1];
                    // Builds the JValue directly from the Java.Lang.Long wrapper.
                    __args [0] = new JValue (value);
                    // Virtual call for a plain instance, non-virtual call through ThresholdClass
                    // for a subclass.
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod  (Handle, id_setTranTotal_Ljava_lang_Long_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTranTotal", "(Ljava/lang/Long;)V"), __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate cache for the getTranType callback, whose Java return type is Integer.
        /// </summary>
        private static Delegate cb_getTranType;
#pragma warning disable 0169
        /// <summary>
        /// Connector for the TranType getter, created once and reused.
        /// </summary>
        static Delegate GetGetTranTypeHandler ()
        {
            if (cb_getTranType == null)
                cb_getTranType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTranType);
            return cb_getTranType;
        }

        /// <summary>
        /// Returns a new local reference to the Java Integer behind the virtual TranType, as the
        /// TranTotal callback does for its Long.
        /// </summary>
        static IntPtr n_GetTranType (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.TranType);
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for the setTranType(Integer) callback.
        /// </summary>
        private static Delegate cb_setTranType_Ljava_lang_Integer_;
#pragma warning disable 0169
        /// <summary>
        /// Builds and caches the setter delegate for TranType.
        /// </summary>
        static Delegate GetSetTranType_Ljava_lang_Integer_Handler ()
        {
            if (cb_setTranType_Ljava_lang_Integer_ == null)
                cb_setTranType_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTranType_Ljava_lang_Integer_);
            return cb_setTranType_Ljava_lang_Integer_;
        }

        /// <summary>
        /// Java-to-managed path for setTranType, with an Integer object as its argument.
        /// </summary>
        static void n_SetTranType_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.GetFinancialTransactionsRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the Java Integer argument without taking its reference from the caller.
            global::Java.Lang.Integer p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.TranType = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Method IDs for the TranType accessors, using Ljava/lang/Integer; signatures.
        /// </summary>
        static IntPtr id_getTranType;
        static IntPtr id_setTranType_Ljava_lang_Integer_;
        // Metadata.xml XPath property reference: path="/api/package[@name='com.raltania.android.model']/class[@name='GetFinancialTransactionsRequest']/property[@name='tranType']"
        public virtual unsafe global::Java.Lang.Integer TranType {
            // Binds to getTranType()Ljava/lang/Integer;.
            [global::Android.Runtime.Register ("getTranType", "()Ljava/lang/Integer;", "GetGetTranTypeHandler")]
            get {
                // Looks up the getter ID once.
                if (id_getTranType == IntPtr.Zero)
                    id_getTranType = JNIEnv.GetMethodID (class_ref, "getTranType", "()Ljava/lang/Integer;");
                try {

                    // Wraps the returned reference as Java.Lang.Integer, with the same threshold
                    // dispatch as every other getter in the class.
                    if (GetType () == ThresholdType)
                        return global::Java.Lang.Object.GetObject<Java.Lang.Integer> (JNIEnv.CallObjectMethod  (Handle, id_getTranType), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<Java.Lang.Integer> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTranType", "()Ljava/lang/Integer;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            // Binds to setTranType(Ljava/lang/Integer;)V.
            [global::Android.Runtime.Register ("setTranType", "(Ljava/lang/Integer;)V", "GetSetTranType_Ljava_lang_Integer_Handler")]
            set {
                // Caches the setter ID on first use.
                if (id_setTranType_Ljava_lang_Integer_ == IntPtr.Zero)
                    id_setTranType_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "setTranType", "(Ljava/lang/Integer;)V");
                // As with TranTotal, no temporary reference is made, so nothing needs releasing
                // afterwards.
                try {
                    JValue* __args = stackalloc JValue [1];
                    // Passes the wrapper's own reference as the single argument.
                    __args [0] = new JValue (value);
                    // Chooses a virtual or non-virtual Java call from the exact C# type.
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod  (Handle, id_setTranType_Ljava_lang_Integer_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTranType", "(Ljava/lang/Integer;)V"), __args);
                } finally {
                }
            }
        }
    }
}
