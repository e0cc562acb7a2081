/*
 * Exposes a Java model class that holds sale request fields to C# as a JNI binding wrapper. Each
 * property pairs a getter and a setter that call the Java getX/setX methods through method IDs,
 * which are looked up once and cached in static fields, with class_ref supplying the Java class.
 * Each property also has a static delegate and a handler method named in its Register attribute,
 * so Java can call back into a managed subclass that overrides the property. Values cross as Java
 * wrapper objects (Boolean, Integer, Long) or as strings converted by JNIEnv, and local string
 * references made for a call are deleted afterwards.
 */
using System;
using Android.Runtime;

namespace Com.Raltania.Android.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.raltania.android.model']/class[@name='GenerateSaleRequest']"
	[global::Android.Runtime.Register ("com/raltania/android/model/GenerateSaleRequest", DoNotGenerateAcw=true)]
	public class GenerateSaleRequest : global::Java.Lang.Object
	{

		/// <summary>
		/// Holds the JNI class reference once it has been resolved; it stays IntPtr.Zero until
		/// class_ref is first read, and after that the same reference is reused.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class by its slash-separated JNI name. Passing java_class_handle by
		/// ref lets FindClass store the reference on first use and return the stored one later, so
		/// every method ID lookup below shares one class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/raltania/android/model/GenerateSaleRequest", ref java_class_handle); 
			}
		}

		/// <summary>
		/// Marks the Java class this wrapper binds to. Accessors use it as the class for nonvirtual
		/// calls when the instance is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every accessor: if they are equal, the object is exactly this
		/// binding type and a plain virtual JNI call is enough.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (GenerateSaleRequest); }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. The runtime uses this
		/// path when GetObject materialises a GenerateSaleRequest for a handle, as the n_ callbacks
		/// below do; transfer decides whether the wrapper takes over the given reference.
		/// </summary>
		protected GenerateSaleRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Caches the method ID of the no-argument Java constructor. It is set on the first
		/// construction of an exact GenerateSaleRequest and is never touched on the subclass path.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.raltania.android.model']/class[@name='GenerateSaleRequest']/constructor[@name='GenerateSaleRequest' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe GenerateSaleRequest () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the runtime activated this object for a Java instance
			// that exists. In that case no second Java object may be created, so construction
			// stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java object of its own Java-side type rather than the
				// base class, so the instance is created from GetType() and the constructor
				// signature instead of the cached base constructor ID.
				if (GetType () != typeof (GenerateSaleRequest)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Allocation (StartCreateInstance) and the constructor call
					// (FinishCreateInstance) are split so that SetHandle binds this managed object
					// to the new handle before the Java constructor runs. Java code running during
					// construction can then already find its managed peer.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Exact-type path: the constructor ID is resolved lazily against class_ref and
				// then reused for every later new GenerateSaleRequest().
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate that Java uses to reach n_GetCaptureBuyer, so it is created once and
		/// the same instance is handed out on every request.
		/// </summary>
		static Delegate cb_getCaptureBuyer;
		
#pragma warning disable 0169
		/// <summary>
		/// Its name is the third argument of the Register attribute on the CaptureBuyer getter. The
		/// runtime looks it up by that name when a managed subclass overrides the property, and the
		/// delegate it returns becomes the native implementation that Java calls.
		/// </summary>
		static Delegate GetGetCaptureBuyerHandler ()
		{
			if (cb_getCaptureBuyer == null)
				cb_getCaptureBuyer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCaptureBuyer);
			return cb_getCaptureBuyer;
		}

		/// <summary>
		/// Entry point when Java calls getCaptureBuyer on an object whose managed class overrides
		/// CaptureBuyer. It finds the managed peer and returns the property's value to Java.
		/// </summary>
		static IntPtr n_GetCaptureBuyer (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the incoming this-reference owned by the JNI call frame; the
			// wrapper neither takes it over nor deletes it.
			var __this = global::Java.Lang.Object.GetObject<Com.Raltania.Android.Model.GenerateSaleRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result is already a Java Boolean wrapper, so it is returned as a new
			// local reference, which Java receives as the method's return value.
			return JNIEnv.ToLocalJniHandle (__this.CaptureBuyer);
		}
#pragma warning restore 0169

		static Delegate cb_setCaptureBuyer_Ljava_lang_Boolean_;
#pragma warning disable 0169
		static Delegate GetSetCaptureBuyer_Ljava_lang_Boolean_Handler ()
		{
			if (cb_setCaptureBuyer_Ljava_lang_Boolean_ == null)
				cb_setCaptureBuyer_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCaptureBuyer_Ljava_lang_Boolean_);
			return cb_setCaptureBuyer_Ljava_lang_Boolean_;
		}

		/// <summary>
		/// Setter counterpart of the callback above: Java passes this and the new Boolean, and both
		/// are turned into managed objects before the managed setter runs, so an override sees a
		/// typed value.
		/// </summary>
		static void n_SetCaptureBuyer_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Raltania.Android.Model.GenerateSaleRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference belongs to the caller's frame, so it is wrapped without
			// taking ownership.
			var p0 = global::Java.Lang.Object.GetObject<Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CaptureBuyer = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the Java getter and setter. Each is resolved against class_ref the first
		/// time its accessor runs and stays valid as long as the class reference is held.
		/// </summary>
		static IntPtr id_getCaptureBuyer;
		static IntPtr id_setCaptureBuyer_Ljava_lang_Boolean_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.raltania.android.model']/class[@name='GenerateSaleRequest']/method[@name='getCaptureBuyer' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.raltania.android.model']/class[@name='GenerateSaleRequest']/method[@name='setCaptureBuyer' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
		public virtual unsafe global::Java.Lang.Boolean CaptureBuyer {
			// Binds this getter to Java's getCaptureBuyer with the JNI signature
			// ()Ljava/lang/Boolean;. The last argument names the handler used when a subclass
			// overrides the getter.
			[Register ("getCaptureBuyer", "()Ljava/lang/Boolean;", "GetGetCaptureBuyerHandler")]
			get {
				if (id_getCaptureBuyer == IntPtr.Zero)
					id_getCaptureBuyer = JNIEnv.GetMethodID (class_ref, "getCaptureBuyer", "()Ljava/lang/Boolean;");
				try {

					// For an exact GenerateSaleRequest, a virtual call dispatches normally. For a
					// managed subclass, a virtual call would go to the subclass's Java side, which
					// forwards to the managed override, so an override that calls base would
					// recurse. The nonvirtual call on ThresholdClass runs the base Java method
					// instead. That branch looks the method ID up on each call rather than using
					// the cached field.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Java.Lang.Boolean> (JNIEnv.CallObjectMethod  (Handle, id_getCaptureBuyer), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<Java.Lang.Boolean> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCaptureBuyer", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Binds the setter to setCaptureBuyer(Ljava/lang/Boolean;)V and names its handler for
			// subclass overrides.
			[Register ("setCaptureBuyer", "(Ljava/lang/Boolean;)V", "GetSetCaptureBuyer_Ljava_lang_Boolean_Handler")]
			set {
				if (id_setCaptureBuyer_Ljava_lang_Boolean_ == IntPtr.Zero)
					id_setCaptureBuyer_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setCaptureBuyer", "(Ljava/lang/Boolean;)V");
				try {
					// JNI method calls take their arguments as a JValue array; one slot on the
					// stack is enough for the single Boolean and needs no heap allocation or
					// freeing.
					JValue* __args = stackalloc JValue [1];
					// The Boolean is passed through its existing Java handle, so no new reference
					// is created and nothing needs to be deleted afterwards.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCaptureBuyer_Ljava_lang_Boolean_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCaptureBuyer", "(Ljava/lang/Boolean;)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the SaleCurrency getter callback, following the same create-once rule
		/// as the CaptureBuyer delegates.
		/// </summary>
		static Delegate cb_getSaleCurrency;
#pragma warning disable 0169
		static Delegate GetGetSaleCurrencyHandler ()
		{
			if (cb_getSaleCurrency == null)
				cb_getSaleCurrency = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSaleCurrency);
			return cb_getSaleCurrency;
		}

		static IntPtr n_GetSaleCurrency (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Raltania.Android.Model.GenerateSaleRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Strings are managed values rather than Java wrappers, so the result has to be copied
			// into a new Java string whose local reference goes back to Java.
			return JNIEnv.NewString (__this.SaleCurrency);
		}
#pragma warning restore 0169

		static Delegate cb_setSaleCurrency_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSaleCurrency_Ljava_lang_String_Handler ()
		{
			if (cb_setSaleCurrency_Ljava_lang_String_ == null)
				cb_setSaleCurrency_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSaleCurrency_Ljava_lang_String_);
			return cb_setSaleCurrency_Ljava_lang_String_;
		}

		static void n_SetSaleCurrency_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Raltania.Android.Model.GenerateSaleRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string argument into a managed string; the caller's reference is
			// left alone.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SaleCurrency = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getSaleCurrency;
		static IntPtr id_setSaleCurrency_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.raltania.android.model']/class[@name='GenerateSaleRequest']/method[@name='getSaleCurrency' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.raltania.android.model']/class[@name='GenerateSaleRequest']/method[@name='setSaleCurrency' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public virtual unsafe string SaleCurrency {
			[Register ("getSaleCurrency", "()Ljava/lang/String;", "GetGetSaleCurrencyHandler")]
			get {
				// Lazy lookup of the getter ID; after the first call only the cached value is
				// used.
				if (id_getSaleCurrency == IntPtr.Zero)
					id_getSaleCurrency = JNIEnv.GetMethodID (class_ref, "getSaleCurrency", "()Ljava/lang/String;");
				try {

					// GetString with TransferLocalRef converts the returned Java string to a
					// managed one and releases the local reference the call produced.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSaleCurrency), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSaleCurrency", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setSaleCurrency", "(Ljava/lang/String;)V", "GetSetSaleCurrency_Ljava_lang_String_Handler")]
			set {
				if (id_setSaleCurrency_Ljava_lang_String_ == IntPtr.Zero)
					id_setSaleCurrency_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSaleCurrency", "(Ljava/lang/String;)V");
				// The managed string is copied into a Java string before the call. Its local
				// reference is owned here, which is why the finally block deletes it.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setSaleCurrency_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSaleCurrency", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Deleting in finally releases the local reference even if the Java setter
					// throws, so repeated sets do not pile up local references in the current JNI
					// frame.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the SaleInstallments getter callback, used when a subclass overrides
		/// the property.
		/// </summary>
		static Delegate cb_getSaleInstallments;
#pragma warning disable 0169
		static Delegate GetGetSaleInstallmentsHandler ()
		{
			if (cb_getSaleInstallments == null)
				cb_getSaleInstallments = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSaleInstallments);
			return cb_getSaleInstallments;
		}

		static IntPtr n_GetSaleInstallments (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Raltania.Android.Model.GenerateSaleRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Integer wrapper is handed back to Java as a new local reference to the same Java
			// object.
			return JNIEnv.ToLocalJniHandle (__this.SaleInstallments);
		}
#pragma warning restore 0169

		static Delegate cb_setSaleInstallments_Ljava_lang_Integer_;
#pragma warning disable 0169
		static Delegate GetSetSaleInstallments_Ljava_lang_Integer_Handler ()
		{
			if (cb_setSaleInstallments_Ljava_lang_Integer_ == null)
				cb_setSaleInstallments_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSaleInstallments_Ljava_lang_Integer_);
			return cb_setSaleInstallments_Ljava_lang_Integer_;
		}

		static void n_SetSaleInstallments_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Raltania.Android.Model.GenerateSaleRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Integer is wrapped without ownership; the managed setter receives the
			// boxed Java object, not a C# int.
			var p0 = global::Java.Lang.Object.GetObject<Java.Lang.Integer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SaleInstallments = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getSaleInstallments;
		static IntPtr id_setSaleInstallments_Ljava_lang_Integer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.raltania.android.model']/class[@name='GenerateSaleRequest']/method[@name='getSaleInstallments' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.raltania.android.model']/class[@name='GenerateSaleRequest']/method[@name='setSaleInstallments' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
		public virtual unsafe global::Java.Lang.Integer SaleInstallments {
			[Register ("getSaleInstallments", "()Ljava/lang/Integer;", "GetGetSaleInstallmentsHandler")]
			get {
				if (id_getSaleInstallments == IntPtr.Zero)
					id_getSaleInstallments = JNIEnv.GetMethodID (class_ref, "getSaleInstallments", "()Ljava/lang/Integer;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Java.Lang.Integer> (JNIEnv.CallObjectMethod  (Handle, id_getSaleInstallments), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<Java.Lang.Integer> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSaleInstallments", "()Ljava/lang/Integer;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setSaleInstallments", "(Ljava/lang/Integer;)V", "GetSetSaleInstallments_Ljava_lang_Integer_Handler")]
			set {
				if (id_setSaleInstallments_Ljava_lang_Integer_ == IntPtr.Zero)
					id_setSaleInstallments_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "setSaleInstallments", "(Ljava/lang/Integer;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// Like the CaptureBuyer setter, the Integer is passed by its own handle, so
					// this setter creates no reference and has no cleanup in finally.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setSaleInstallments_Ljava_lang_Integer_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSaleInstallments", "(Ljava/lang/Integer;)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the SalePrice getter callback. The price crosses as a java.lang.Long
		/// object in both directions.
		/// </summary>
		static Delegate cb_getSalePrice;
#pragma warning disable 0169
		static Delegate GetGetSalePriceHandler ()
		{
			if (cb_getSalePrice == null)
				cb_getSalePrice = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSalePrice);
			return cb_getSalePrice;
		}

		static IntPtr n_GetSalePrice (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Raltania.Android.Model.GenerateSaleRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a local reference to the managed property's Long so that Java receives a
			// Java object.
			return JNIEnv.ToLocalJniHandle (__this.SalePrice);
		}
#pragma warning restore 0169

		static Delegate cb_setSalePrice_Ljava_lang_Long_;
#pragma warning disable 0169
		static Delegate GetSetSalePrice_Ljava_lang_Long_Handler ()
		{
			if (cb_setSalePrice_Ljava_lang_Long_ == null)
				cb_setSalePrice_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSalePrice_Ljava_lang_Long_);
			return cb_setSalePrice_Ljava_lang_Long_;
		}

		static void n_SetSalePrice_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Raltania.Android.Model.GenerateSaleRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the caller's Long argument without taking ownership before assigning it
			// through the managed setter.
			var p0 = global::Java.Lang.Object.GetObject<Java.Lang.Long> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SalePrice = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getSalePrice;
		static IntPtr id_setSalePrice_Ljava_lang_Long_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.raltania.android.model']/class[@name='GenerateSaleRequest']/method[@name='getSalePrice' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.raltania.android.model']/class[@name='GenerateSaleRequest']/method[@name='setSalePrice' and count(parameter)=1 and parameter[1][@type='java.lang.Long']]"
		public virtual unsafe global::Java.Lang.Long SalePrice {
			[Register ("getSalePrice", "()Ljava/lang/Long;", "GetGetSalePriceHandler")]
			get {
				if (id_getSalePrice == IntPtr.Zero)
					id_getSalePrice = JNIEnv.GetMethodID (class_ref, "getSalePrice", "()Ljava/lang/Long;");
				try {

					// Uses the same split as the other getters: a virtual call for the exact type,
					// a nonvirtual call on ThresholdClass for subclasses. The returned local
					// reference goes to GetObject, which takes it over.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Java.Lang.Long> (JNIEnv.CallObjectMethod  (Handle, id_getSalePrice), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<Java.Lang.Long> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSalePrice", "()Ljava/lang/Long;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setSalePrice", "(Ljava/lang/Long;)V", "GetSetSalePrice_Ljava_lang_Long_Handler")]
			set {
				if (id_setSalePrice_Ljava_lang_Long_ == IntPtr.Zero)
					id_setSalePrice_Ljava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "setSalePrice", "(Ljava/lang/Long;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// The Long's own handle fills the single argument slot, so no local reference
					// has to be freed afterwards.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setSalePrice_Ljava_lang_Long_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSalePrice", "(Ljava/lang/Long;)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the SaleProductName getter callback, the second of the string-valued
		/// properties.
		/// </summary>
		static Delegate cb_getSaleProductName;
#pragma warning disable 0169
		static Delegate GetGetSaleProductNameHandler ()
		{
			if (cb_getSaleProductName == null)
				cb_getSaleProductName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSaleProductName);
			return cb_getSaleProductName;
		}

		static IntPtr n_GetSaleProductName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Raltania.Android.Model.GenerateSaleRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a fresh Java string built from the managed value to the Java caller.
			return JNIEnv.NewString (__this.SaleProductName);
		}
#pragma warning restore 0169

		static Delegate cb_setSaleProductName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSaleProductName_Ljava_lang_String_Handler ()
		{
			if (cb_setSaleProductName_Ljava_lang_String_ == null)
				cb_setSaleProductName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSaleProductName_Ljava_lang_String_);
			return cb_setSaleProductName_Ljava_lang_String_;
		}

		static void n_SetSaleProductName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Raltania.Android.Model.GenerateSaleRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SaleProductName = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getSaleProductName;
		static IntPtr id_setSaleProductName_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.raltania.android.model']/class[@name='GenerateSaleRequest']/method[@name='getSaleProductName' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.raltania.android.model']/class[@name='GenerateSaleRequest']/method[@name='setSaleProductName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public virtual unsafe string SaleProductName {
			[Register ("getSaleProductName", "()Ljava/lang/String;", "GetGetSaleProductNameHandler")]
			get {
				if (id_getSaleProductName == IntPtr.Zero)
					id_getSaleProductName = JNIEnv.GetMethodID (class_ref, "getSaleProductName", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSaleProductName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSaleProductName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setSaleProductName", "(Ljava/lang/String;)V", "GetSetSaleProductName_Ljava_lang_String_Handler")]
			set {
				if (id_setSaleProductName_Ljava_lang_String_ == IntPtr.Zero)
					id_setSaleProductName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSaleProductName", "(Ljava/lang/String;)V");
				// Creates the local Java string that is passed to setSaleProductName and released
				// in the finally block below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setSaleProductName_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSaleProductName", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Releases the string reference made for this call, whether or not the call
					// succeeded.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the SaleTransactionId getter callback.
		/// </summary>
		static Delegate cb_getSaleTransactionId;
#pragma warning disable 0169
		static Delegate GetGetSaleTransactionIdHandler ()
		{
			if (cb_getSaleTransactionId == null)
				cb_getSaleTransactionId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSaleTransactionId);
			return cb_getSaleTransactionId;
		}

		static IntPtr n_GetSaleTransactionId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Raltania.Android.Model.GenerateSaleRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed string returned by an override into a new Java string reference
			// for the caller.
			return JNIEnv.NewString (__this.SaleTransactionId);
		}
#pragma warning restore 0169

		static Delegate cb_setSaleTransactionId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSaleTransactionId_Ljava_lang_String_Handler ()
		{
			if (cb_setSaleTransactionId_Ljava_lang_String_ == null)
				cb_setSaleTransactionId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSaleTransactionId_Ljava_lang_String_);
			return cb_setSaleTransactionId_Ljava_lang_String_;
		}

		static void n_SetSaleTransactionId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Raltania.Android.Model.GenerateSaleRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string argument is copied into a managed string before the managed setter
			// runs; the JNI reference itself stays with the caller.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SaleTransactionId = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getSaleTransactionId;
		static IntPtr id_setSaleTransactionId_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.raltania.android.model']/class[@name='GenerateSaleRequest']/method[@name='getSaleTransactionId' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.raltania.android.model']/class[@name='GenerateSaleRequest']/method[@name='setSaleTransactionId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public virtual unsafe string SaleTransactionId {
			[Register ("getSaleTransactionId", "()Ljava/lang/String;", "GetGetSaleTransactionIdHandler")]
			get {
				if (id_getSaleTransactionId == IntPtr.Zero)
					id_getSaleTransactionId = JNIEnv.GetMethodID (class_ref, "getSaleTransactionId", "()Ljava/lang/String;");
				try {

					// The returned Java string is converted and its local reference is released by
					// GetString with TransferLocalRef.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSaleTransactionId), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSaleTransactionId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setSaleTransactionId", "(Ljava/lang/String;)V", "GetSetSaleTransactionId_Ljava_lang_String_Handler")]
			set {
				if (id_setSaleTransactionId_Ljava_lang_String_ == IntPtr.Zero)
					id_setSaleTransactionId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSaleTransactionId", "(Ljava/lang/String;)V");
				// Allocated before the try block so that the finally block below can always delete
				// the reference once the call returns or throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setSaleTransactionId_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSaleTransactionId", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the SellerCylarioId getter callback, the last property bound by this
		/// wrapper.
		/// </summary>
		static Delegate cb_getSellerCylarioId;
#pragma warning disable 0169
		static Delegate GetGetSellerCylarioIdHandler ()
		{
			if (cb_getSellerCylarioId == null)
				cb_getSellerCylarioId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSellerCylarioId);
			return cb_getSellerCylarioId;
		}

		static IntPtr n_GetSellerCylarioId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Raltania.Android.Model.GenerateSaleRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds a new Java string from the managed property value and returns it as the
			// result of the Java getter.
			return JNIEnv.NewString (__this.SellerCylarioId);
		}
#pragma warning restore 0169

		static Delegate cb_setSellerCylarioId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSellerCylarioId_Ljava_lang_String_Handler ()
		{
			if (cb_setSellerCylarioId_Ljava_lang_String_ == null)
				cb_setSellerCylarioId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSellerCylarioId_Ljava_lang_String_);
			return cb_setSellerCylarioId_Ljava_lang_String_;
		}

		static void n_SetSellerCylarioId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Raltania.Android.Model.GenerateSaleRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string argument into managed memory before calling the managed
			// setter.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SellerCylarioId = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getSellerCylarioId;
		static IntPtr id_setSellerCylarioId_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.raltania.android.model']/class[@name='GenerateSaleRequest']/method[@name='getSellerCylarioId' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.raltania.android.model']/class[@name='GenerateSaleRequest']/method[@name='setSellerCylarioId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public virtual unsafe string SellerCylarioId {
			[Register ("getSellerCylarioId", "()Ljava/lang/String;", "GetGetSellerCylarioIdHandler")]
			get {
				if (id_getSellerCylarioId == IntPtr.Zero)
					id_getSellerCylarioId = JNIEnv.GetMethodID (class_ref, "getSellerCylarioId", "()Ljava/lang/String;");
				try {

					// For a managed subclass, the nonvirtual call runs the Java getter defined on
					// ThresholdClass, not an override, which avoids recursion through the
					// override's callback.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSellerCylarioId), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSellerCylarioId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setSellerCylarioId", "(Ljava/lang/String;)V", "GetSetSellerCylarioId_Ljava_lang_String_Handler")]
			set {
				if (id_setSellerCylarioId_Ljava_lang_String_ == IntPtr.Zero)
					id_setSellerCylarioId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSellerCylarioId", "(Ljava/lang/String;)V");
				// The local Java string made here exists only for the duration of this one setter
				// call.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setSellerCylarioId_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSellerCylarioId", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Frees the argument's local reference after the call, following the same
					// cleanup rule as every other string setter in this class.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

	}
}
