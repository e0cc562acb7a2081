/*
 * Exposes a Java PaySubscriptionRequest object to managed code as a Java.Lang.Object peer. Each
 * string property, and SetCreditCardCvv, forwards every access over JNI to the matching Java
 * getter or setter. Managed-to-Java calls resolve a method ID lazily into a static field, choose
 * virtual or nonvirtual dispatch by comparing the runtime type with ThresholdType, and free any
 * local string reference they create. The reverse path runs through the Get...Handler methods
 * named in each Register attribute: each hands the runtime a cached delegate to an n_ method,
 * which finds the managed peer for the Java reference and calls the property or method on it.
 * Method IDs and delegates live in static fields shared by all instances, and class_ref supplies
 * the Java class that those lookups and the constructor need.
 */
using System;
using Android.Runtime;

namespace Com.Raltania.Android.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.raltania.android.model']/class[@name='PaySubscriptionRequest']"
	[global::Android.Runtime.Register ("com/raltania/android/model/PaySubscriptionRequest", DoNotGenerateAcw=true)]
	public class PaySubscriptionRequest : global::Java.Lang.Object {
		/// <summary>
		/// Method ID of the Java no-argument constructor. It is looked up the first time this exact
		/// type is constructed and reused after that; constructing a managed subclass never reads
		/// it.
		/// </summary>
		static IntPtr id_ctor;
		/// <summary>
		/// Cached delegate for the Java-to-managed getBuyerEmail path. It stays null until the
		/// runtime asks GetGetBuyerEmailHandler for it.
		/// </summary>
		static Delegate cb_getBuyerEmail;
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate the runtime binds to Java's getBuyerEmail so that Java calls can be
		/// routed into managed code. The Register attribute on the BuyerEmail getter names this
		/// method by string, which is how it is reached. Storing the delegate in a static field
		/// keeps it referenced for the life of the type, and later requests return the same
		/// instance.
		/// </summary>
		static Delegate GetGetBuyerEmailHandler ()
		{
			if (cb_getBuyerEmail == null)
				cb_getBuyerEmail = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBuyerEmail);
			return cb_getBuyerEmail;
		}

		/// <summary>
		/// Entry point called from Java with the JNI environment pointer and the Java this
		/// reference. It finds the managed peer, reads BuyerEmail through the virtual property so
		/// that a subclass override supplies the value, and returns a new Java string local
		/// reference to the caller.
		/// </summary>
		static IntPtr n_GetBuyerEmail (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves native__this owned by the JNI caller. The lookup only borrows
			// the handle and must neither delete it nor take it over.
			global::Com.Raltania.Android.Model.PaySubscriptionRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.PaySubscriptionRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.BuyerEmail);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the setBuyerEmail callback, filled on the first request to the
		/// handler below and reused afterwards.
		/// </summary>
		static Delegate cb_setBuyerEmail_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetBuyerEmail_Ljava_lang_String_Handler ()
		{
			if (cb_setBuyerEmail_Ljava_lang_String_ == null)
				cb_setBuyerEmail_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBuyerEmail_Ljava_lang_String_);
			return cb_setBuyerEmail_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed setter. native_p0 is the Java string argument, which is copied into a
		/// managed string and assigned through the virtual BuyerEmail property.
		/// </summary>
		static void n_SetBuyerEmail_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Raltania.Android.Model.PaySubscriptionRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.PaySubscriptionRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference belongs to the Java caller's JNI frame and is released when
			// that call returns, so it is read with DoNotTransfer and not freed here.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.BuyerEmail = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter IDs are cached separately, each resolved against class_ref the first
		/// time its own accessor runs. Reading BuyerEmail therefore does not prepare the setter ID,
		/// and setting it does not prepare the getter ID.
		/// </summary>
		static IntPtr id_getBuyerEmail;
		static IntPtr id_setBuyerEmail_Ljava_lang_String_;
		/// <summary>
		/// Virtual, so a managed subclass can override it. The override is then what Java sees
		/// through n_GetBuyerEmail and n_SetBuyerEmail_Ljava_lang_String_.
		/// </summary>
		public virtual unsafe string BuyerEmail {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.raltania.android.model']/class[@name='PaySubscriptionRequest']/method[@name='getBuyerEmail' and count(parameter)=0]"
			[Register ("getBuyerEmail", "()Ljava/lang/String;", "GetGetBuyerEmailHandler")]
			get {
				// IntPtr.Zero means the ID has not been resolved yet. After the first lookup this
				// branch is skipped on every call.
				if (id_getBuyerEmail == IntPtr.Zero)
					id_getBuyerEmail = JNIEnv.GetMethodID (class_ref, "getBuyerEmail", "()Ljava/lang/String;");
				// GetString with TransferLocalRef takes ownership of the local reference returned
				// by the Java call, copies it into a managed string and releases it, so the caller
				// has nothing left to free.
				try {

					// When the object is exactly PaySubscriptionRequest, a plain virtual JNI call
					// reaches the Java implementation. For a managed subclass, say MyRequest
					// deriving from this class, GetType() differs, so the Java base method on
					// ThresholdClass is called nonvirtually; a virtual call there could come back
					// through n_GetBuyerEmail into the override and recurse. The nonvirtual branch
					// looks up its method ID on each call rather than using the cached field.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBuyerEmail), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBuyerEmail", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.raltania.android.model']/class[@name='PaySubscriptionRequest']/method[@name='setBuyerEmail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setBuyerEmail", "(Ljava/lang/String;)V", "GetSetBuyerEmail_Ljava_lang_String_Handler")]
			set {
				// The setter resolves its own ID, independent of the getter's cached ID.
				if (id_setBuyerEmail_Ljava_lang_String_ == IntPtr.Zero)
					id_setBuyerEmail_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setBuyerEmail", "(Ljava/lang/String;)V");
				// Creates a Java string local reference for the new value. It must stay valid
				// until the JNI call below returns, which is why it is deleted only in the finally
				// block.
				IntPtr native_value = JNIEnv.NewString (value);
				// A single stack-allocated JValue carries the one string argument. It lives only
				// for this call, which is long enough because the JNI call reads it synchronously.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				try {
					// Same dispatch rule as the getter: the exact type calls setBuyerEmail
					// virtually, and a subclass calls the Java base implementation on
					// ThresholdClass.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setBuyerEmail_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBuyerEmail", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Deleting the reference after each call means that many assignments, for
					// example in a loop over many requests, do not accumulate local references in
					// the current JNI frame.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// BuyerName repeats the BuyerEmail layout with its own static delegates and IDs, so
		/// changes to one property leave the others untouched.
		/// </summary>
		static Delegate cb_getBuyerName;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by the Register attribute on the BuyerName getter; the delegate is built
		/// once and then returned on every request.
		/// </summary>
		static Delegate GetGetBuyerNameHandler ()
		{
			if (cb_getBuyerName == null)
				cb_getBuyerName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBuyerName);
			return cb_getBuyerName;
		}

		/// <summary>
		/// Builds a fresh Java string from the managed BuyerName, which may come from a subclass
		/// override, and hands that reference to the Java caller.
		/// </summary>
		static IntPtr n_GetBuyerName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Raltania.Android.Model.PaySubscriptionRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.PaySubscriptionRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.BuyerName);
		}
#pragma warning restore 0169

		static Delegate cb_setBuyerName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetBuyerName_Ljava_lang_String_Handler ()
		{
			if (cb_setBuyerName_Ljava_lang_String_ == null)
				cb_setBuyerName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBuyerName_Ljava_lang_String_);
			return cb_setBuyerName_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java argument into a managed string and routes it through the BuyerName
		/// setter, so a managed override sees every value Java assigns.
		/// </summary>
		static void n_SetBuyerName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Raltania.Android.Model.PaySubscriptionRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.PaySubscriptionRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.BuyerName = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Filled on first use against class_ref and shared by every instance.
		/// </summary>
		static IntPtr id_getBuyerName;
		static IntPtr id_setBuyerName_Ljava_lang_String_;
		/// <summary>
		/// Maps to the Java getBuyerName and setBuyerName pair. This implementation keeps no
		/// managed copy of the value, so each read crosses JNI and reflects the Java object's
		/// current state.
		/// </summary>
		public virtual unsafe string BuyerName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.raltania.android.model']/class[@name='PaySubscriptionRequest']/method[@name='getBuyerName' and count(parameter)=0]"
			[Register ("getBuyerName", "()Ljava/lang/String;", "GetGetBuyerNameHandler")]
			get {
				if (id_getBuyerName == IntPtr.Zero)
					id_getBuyerName = JNIEnv.GetMethodID (class_ref, "getBuyerName", "()Ljava/lang/String;");
				try {

					// A subclass override of BuyerName that calls base.BuyerName takes the
					// nonvirtual branch and so reaches Java's own getBuyerName rather than calling
					// back into itself.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBuyerName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBuyerName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.raltania.android.model']/class[@name='PaySubscriptionRequest']/method[@name='setBuyerName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setBuyerName", "(Ljava/lang/String;)V", "GetSetBuyerName_Ljava_lang_String_Handler")]
			set {
				if (id_setBuyerName_Ljava_lang_String_ == IntPtr.Zero)
					id_setBuyerName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setBuyerName", "(Ljava/lang/String;)V");
				// The local reference created here is the only one this setter owns; it is the
				// value handed to Java and the one freed afterwards.
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setBuyerName_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBuyerName", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Runs after either dispatch branch, releasing the argument created for this
					// call.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// BuyerPhone follows the same pattern, with its own delegate cache for the getBuyerPhone
		/// callback.
		/// </summary>
		static Delegate cb_getBuyerPhone;
#pragma warning disable 0169
		static Delegate GetGetBuyerPhoneHandler ()
		{
			if (cb_getBuyerPhone == null)
				cb_getBuyerPhone = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBuyerPhone);
			return cb_getBuyerPhone;
		}

		/// <summary>
		/// Called from Java; reads BuyerPhone on the managed peer so that a managed override
		/// decides what Java receives.
		/// </summary>
		static IntPtr n_GetBuyerPhone (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Raltania.Android.Model.PaySubscriptionRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.PaySubscriptionRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.BuyerPhone);
		}
#pragma warning restore 0169

		static Delegate cb_setBuyerPhone_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetBuyerPhone_Ljava_lang_String_Handler ()
		{
			if (cb_setBuyerPhone_Ljava_lang_String_ == null)
				cb_setBuyerPhone_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBuyerPhone_Ljava_lang_String_);
			return cb_setBuyerPhone_Ljava_lang_String_;
		}

		/// <summary>
		/// Java's setBuyerPhone argument becomes a managed string and is passed to the virtual
		/// BuyerPhone setter.
		/// </summary>
		static void n_SetBuyerPhone_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Raltania.Android.Model.PaySubscriptionRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.PaySubscriptionRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.BuyerPhone = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getBuyerPhone;
		static IntPtr id_setBuyerPhone_Ljava_lang_String_;
		/// <summary>
		/// Wraps the Java getBuyerPhone and setBuyerPhone pair with the same lazy ID lookup and
		/// type-based dispatch as BuyerEmail.
		/// </summary>
		public virtual unsafe string BuyerPhone {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.raltania.android.model']/class[@name='PaySubscriptionRequest']/method[@name='getBuyerPhone' and count(parameter)=0]"
			[Register ("getBuyerPhone", "()Ljava/lang/String;", "GetGetBuyerPhoneHandler")]
			get {
				if (id_getBuyerPhone == IntPtr.Zero)
					id_getBuyerPhone = JNIEnv.GetMethodID (class_ref, "getBuyerPhone", "()Ljava/lang/String;");
				try {

					// Exact-type instances call the virtual Java method; managed subclasses call
					// the ThresholdClass implementation so they do not re-enter their own
					// override.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBuyerPhone), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBuyerPhone", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.raltania.android.model']/class[@name='PaySubscriptionRequest']/method[@name='setBuyerPhone' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setBuyerPhone", "(Ljava/lang/String;)V", "GetSetBuyerPhone_Ljava_lang_String_Handler")]
			set {
				if (id_setBuyerPhone_Ljava_lang_String_ == IntPtr.Zero)
					id_setBuyerPhone_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setBuyerPhone", "(Ljava/lang/String;)V");
				// The JNI string built here is passed as the only argument and released in the
				// finally block below.
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setBuyerPhone_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBuyerPhone", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getBuyerSocialId callback; the property below keeps the same
		/// getter and setter structure.
		/// </summary>
		static Delegate cb_getBuyerSocialId;
#pragma warning disable 0169
		static Delegate GetGetBuyerSocialIdHandler ()
		{
			if (cb_getBuyerSocialId == null)
				cb_getBuyerSocialId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBuyerSocialId);
			return cb_getBuyerSocialId;
		}

		/// <summary>
		/// Returns BuyerSocialId from the managed peer to Java as a new string reference.
		/// </summary>
		static IntPtr n_GetBuyerSocialId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Raltania.Android.Model.PaySubscriptionRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.PaySubscriptionRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.BuyerSocialId);
		}
#pragma warning restore 0169

		static Delegate cb_setBuyerSocialId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetBuyerSocialId_Ljava_lang_String_Handler ()
		{
			if (cb_setBuyerSocialId_Ljava_lang_String_ == null)
				cb_setBuyerSocialId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBuyerSocialId_Ljava_lang_String_);
			return cb_setBuyerSocialId_Ljava_lang_String_;
		}

		/// <summary>
		/// Assigns the Java argument to BuyerSocialId on the peer, through the virtual setter.
		/// </summary>
		static void n_SetBuyerSocialId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Raltania.Android.Model.PaySubscriptionRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.PaySubscriptionRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.BuyerSocialId = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getBuyerSocialId;
		static IntPtr id_setBuyerSocialId_Ljava_lang_String_;
		/// <summary>
		/// Bound to Java's getBuyerSocialId and setBuyerSocialId; each access performs a JNI call
		/// on Handle.
		/// </summary>
		public virtual unsafe string BuyerSocialId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.raltania.android.model']/class[@name='PaySubscriptionRequest']/method[@name='getBuyerSocialId' and count(parameter)=0]"
			[Register ("getBuyerSocialId", "()Ljava/lang/String;", "GetGetBuyerSocialIdHandler")]
			get {
				if (id_getBuyerSocialId == IntPtr.Zero)
					id_getBuyerSocialId = JNIEnv.GetMethodID (class_ref, "getBuyerSocialId", "()Ljava/lang/String;");
				try {

					// For a subclass the ID is looked up on ThresholdClass each time, so only the
					// exact-type branch benefits from id_getBuyerSocialId.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBuyerSocialId), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBuyerSocialId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.raltania.android.model']/class[@name='PaySubscriptionRequest']/method[@name='setBuyerSocialId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setBuyerSocialId", "(Ljava/lang/String;)V", "GetSetBuyerSocialId_Ljava_lang_String_Handler")]
			set {
				if (id_setBuyerSocialId_Ljava_lang_String_ == IntPtr.Zero)
					id_setBuyerSocialId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setBuyerSocialId", "(Ljava/lang/String;)V");
				// The argument reference must outlive the JNI call, so it is created before the
				// try block and freed in its finally block.
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setBuyerSocialId_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBuyerSocialId", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Only a getter callback exists for CreditCardCVV. Writing goes through Java's
		/// setCreditCardCvv, a differently cased method wrapped by SetCreditCardCvv further down.
		/// </summary>
		static Delegate cb_getCreditCardCVV;
#pragma warning disable 0169
		static Delegate GetGetCreditCardCVVHandler ()
		{
			if (cb_getCreditCardCVV == null)
				cb_getCreditCardCVV = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCreditCardCVV);
			return cb_getCreditCardCVV;
		}

		/// <summary>
		/// Returns CreditCardCVV from the managed peer to Java, so a subclass override of the
		/// getter is what Java reads.
		/// </summary>
		static IntPtr n_GetCreditCardCVV (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Raltania.Android.Model.PaySubscriptionRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.PaySubscriptionRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CreditCardCVV);
		}
#pragma warning restore 0169

		static IntPtr id_getCreditCardCVV;
		/// <summary>
		/// Read-only in managed code: the Register attribute binds just getCreditCardCVV, so
		/// storing a value requires calling SetCreditCardCvv.
		/// </summary>
		public virtual unsafe string CreditCardCVV {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.raltania.android.model']/class[@name='PaySubscriptionRequest']/method[@name='getCreditCardCVV' and count(parameter)=0]"
			[Register ("getCreditCardCVV", "()Ljava/lang/String;", "GetGetCreditCardCVVHandler")]
			get {
				if (id_getCreditCardCVV == IntPtr.Zero)
					id_getCreditCardCVV = JNIEnv.GetMethodID (class_ref, "getCreditCardCVV", "()Ljava/lang/String;");
				try {

					// Same choice between a virtual call for the exact type and a nonvirtual call
					// on ThresholdClass for subclasses.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCreditCardCVV), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCreditCardCVV", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// CreditCardExp has both accessors and follows the BuyerEmail layout, with its own
		/// delegates and IDs.
		/// </summary>
		static Delegate cb_getCreditCardExp;
#pragma warning disable 0169
		static Delegate GetGetCreditCardExpHandler ()
		{
			if (cb_getCreditCardExp == null)
				cb_getCreditCardExp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCreditCardExp);
			return cb_getCreditCardExp;
		}

		static IntPtr n_GetCreditCardExp (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Raltania.Android.Model.PaySubscriptionRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.PaySubscriptionRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CreditCardExp);
		}
#pragma warning restore 0169

		static Delegate cb_setCreditCardExp_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCreditCardExp_Ljava_lang_String_Handler ()
		{
			if (cb_setCreditCardExp_Ljava_lang_String_ == null)
				cb_setCreditCardExp_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCreditCardExp_Ljava_lang_String_);
			return cb_setCreditCardExp_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java argument and assigns it through the virtual CreditCardExp setter.
		/// </summary>
		static void n_SetCreditCardExp_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Raltania.Android.Model.PaySubscriptionRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.PaySubscriptionRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CreditCardExp = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getCreditCardExp;
		static IntPtr id_setCreditCardExp_Ljava_lang_String_;
		/// <summary>
		/// Wraps getCreditCardExp and setCreditCardExp; the value is a Java string and no format is
		/// checked on this side of the bridge.
		/// </summary>
		public virtual unsafe string CreditCardExp {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.raltania.android.model']/class[@name='PaySubscriptionRequest']/method[@name='getCreditCardExp' and count(parameter)=0]"
			[Register ("getCreditCardExp", "()Ljava/lang/String;", "GetGetCreditCardExpHandler")]
			get {
				if (id_getCreditCardExp == IntPtr.Zero)
					id_getCreditCardExp = JNIEnv.GetMethodID (class_ref, "getCreditCardExp", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCreditCardExp), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCreditCardExp", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.raltania.android.model']/class[@name='PaySubscriptionRequest']/method[@name='setCreditCardExp' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setCreditCardExp", "(Ljava/lang/String;)V", "GetSetCreditCardExp_Ljava_lang_String_Handler")]
			set {
				if (id_setCreditCardExp_Ljava_lang_String_ == IntPtr.Zero)
					id_setCreditCardExp_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCreditCardExp", "(Ljava/lang/String;)V");
				// Local reference for the new value; released in the finally block whichever
				// branch runs.
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCreditCardExp_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCreditCardExp", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getCreditCardNumber callback.
		/// </summary>
		static Delegate cb_getCreditCardNumber;
#pragma warning disable 0169
		static Delegate GetGetCreditCardNumberHandler ()
		{
			if (cb_getCreditCardNumber == null)
				cb_getCreditCardNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCreditCardNumber);
			return cb_getCreditCardNumber;
		}

		/// <summary>
		/// Hands Java a new string built from the managed CreditCardNumber.
		/// </summary>
		static IntPtr n_GetCreditCardNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Raltania.Android.Model.PaySubscriptionRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.PaySubscriptionRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CreditCardNumber);
		}
#pragma warning restore 0169

		static Delegate cb_setCreditCardNumber_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCreditCardNumber_Ljava_lang_String_Handler ()
		{
			if (cb_setCreditCardNumber_Ljava_lang_String_ == null)
				cb_setCreditCardNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCreditCardNumber_Ljava_lang_String_);
			return cb_setCreditCardNumber_Ljava_lang_String_;
		}

		static void n_SetCreditCardNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Raltania.Android.Model.PaySubscriptionRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.PaySubscriptionRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CreditCardNumber = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getCreditCardNumber;
		static IntPtr id_setCreditCardNumber_Ljava_lang_String_;
		/// <summary>
		/// Wraps getCreditCardNumber and setCreditCardNumber; the value is passed through unchanged
		/// in both directions.
		/// </summary>
		public virtual unsafe string CreditCardNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.raltania.android.model']/class[@name='PaySubscriptionRequest']/method[@name='getCreditCardNumber' and count(parameter)=0]"
			[Register ("getCreditCardNumber", "()Ljava/lang/String;", "GetGetCreditCardNumberHandler")]
			get {
				if (id_getCreditCardNumber == IntPtr.Zero)
					id_getCreditCardNumber = JNIEnv.GetMethodID (class_ref, "getCreditCardNumber", "()Ljava/lang/String;");
				try {

					// Exact type calls virtually through id_getCreditCardNumber; a subclass calls
					// the Java base method nonvirtually on ThresholdClass.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCreditCardNumber), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCreditCardNumber", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.raltania.android.model']/class[@name='PaySubscriptionRequest']/method[@name='setCreditCardNumber' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setCreditCardNumber", "(Ljava/lang/String;)V", "GetSetCreditCardNumber_Ljava_lang_String_Handler")]
			set {
				if (id_setCreditCardNumber_Ljava_lang_String_ == IntPtr.Zero)
					id_setCreditCardNumber_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCreditCardNumber", "(Ljava/lang/String;)V");
				// The string reference created here is owned by this setter until its finally
				// block deletes it.
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCreditCardNumber_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCreditCardNumber", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getSubCylarioId callback.
		/// </summary>
		static Delegate cb_getSubCylarioId;
#pragma warning disable 0169
		static Delegate GetGetSubCylarioIdHandler ()
		{
			if (cb_getSubCylarioId == null)
				cb_getSubCylarioId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSubCylarioId);
			return cb_getSubCylarioId;
		}

		/// <summary>
		/// Returns SubCylarioId from the managed peer to Java as a new string reference.
		/// </summary>
		static IntPtr n_GetSubCylarioId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Raltania.Android.Model.PaySubscriptionRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.PaySubscriptionRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SubCylarioId);
		}
#pragma warning restore 0169

		static Delegate cb_setSubCylarioId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSubCylarioId_Ljava_lang_String_Handler ()
		{
			if (cb_setSubCylarioId_Ljava_lang_String_ == null)
				cb_setSubCylarioId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSubCylarioId_Ljava_lang_String_);
			return cb_setSubCylarioId_Ljava_lang_String_;
		}

		/// <summary>
		/// Assigns the Java argument to SubCylarioId through the virtual setter.
		/// </summary>
		static void n_SetSubCylarioId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Raltania.Android.Model.PaySubscriptionRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.PaySubscriptionRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SubCylarioId = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getSubCylarioId;
		static IntPtr id_setSubCylarioId_Ljava_lang_String_;
		/// <summary>
		/// Wraps getSubCylarioId and setSubCylarioId with the same lazy ID lookup as the other
		/// properties.
		/// </summary>
		public virtual unsafe string SubCylarioId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.raltania.android.model']/class[@name='PaySubscriptionRequest']/method[@name='getSubCylarioId' and count(parameter)=0]"
			[Register ("getSubCylarioId", "()Ljava/lang/String;", "GetGetSubCylarioIdHandler")]
			get {
				if (id_getSubCylarioId == IntPtr.Zero)
					id_getSubCylarioId = JNIEnv.GetMethodID (class_ref, "getSubCylarioId", "()Ljava/lang/String;");
				try {

					// Subclass reads go to the Java base implementation, so an override that calls
					// base.SubCylarioId does not recurse.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSubCylarioId), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSubCylarioId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.raltania.android.model']/class[@name='PaySubscriptionRequest']/method[@name='setSubCylarioId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setSubCylarioId", "(Ljava/lang/String;)V", "GetSetSubCylarioId_Ljava_lang_String_Handler")]
			set {
				if (id_setSubCylarioId_Ljava_lang_String_ == IntPtr.Zero)
					id_setSubCylarioId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSubCylarioId", "(Ljava/lang/String;)V");
				// Builds the single JNI string argument for setSubCylarioId.
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				try {
					// Subclasses call setSubCylarioId non-virtually so the call does not re-enter
					// their override.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setSubCylarioId_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSubCylarioId", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Frees the local reference built for SubCylarioId, even when the Java setter
					// throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// SetCreditCardCvv is bound as a method, not a property setter, so its callback delegate
		/// is cached here on its own.
		/// </summary>
		static Delegate cb_setCreditCardCvv_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCreditCardCvv_Ljava_lang_String_Handler ()
		{
			if (cb_setCreditCardCvv_Ljava_lang_String_ == null)
				cb_setCreditCardCvv_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCreditCardCvv_Ljava_lang_String_);
			return cb_setCreditCardCvv_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setCreditCardCvv. Unlike the property callbacks, it forwards to
		/// the virtual SetCreditCardCvv method, so a subclass overriding that method receives the
		/// value.
		/// </summary>
		static void n_SetCreditCardCvv_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Raltania.Android.Model.PaySubscriptionRequest __this = global::Java.Lang.Object.GetObject<global::Com.Raltania.Android.Model.PaySubscriptionRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetCreditCardCvv (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Kept apart from id_getCreditCardCVV because the two Java names differ in case, and JNI
		/// matches method names exactly.
		/// </summary>
		static IntPtr id_setCreditCardCvv_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.raltania.android.model']/class[@name='PaySubscriptionRequest']/method[@name='setCreditCardCvv' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCreditCardCvv", "(Ljava/lang/String;)V", "GetSetCreditCardCvv_Ljava_lang_String_Handler")]
		public virtual unsafe void SetCreditCardCvv (string p0)
		{
			// Resolved once against class_ref and reused for all exact-type calls.
			if (id_setCreditCardCvv_Ljava_lang_String_ == IntPtr.Zero)
				id_setCreditCardCvv_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCreditCardCvv", "(Ljava/lang/String;)V");
			// The p0 string becomes a Java local reference that must stay alive through the call
			// below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			try {
				// A subclass calls the ThresholdClass implementation nonvirtually, so an override
				// that calls base.SetCreditCardCvv reaches Java instead of itself.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setCreditCardCvv_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCreditCardCvv", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Frees the argument reference after either branch.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Java class handle filled by JNIEnv.FindClass on the first class_ref read and reused
		/// after that; it is IntPtr.Zero until then.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every cached method ID and the constructor lookup resolve against this class, so the
		/// name must match the one in the Register attribute on the type.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/raltania/android/model/PaySubscriptionRequest", ref java_class_handle);
			}
		}

		/// <summary>
		/// Supplies the class whose implementation the nonvirtual branches call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each accessor and in the constructor: equal means an instance
		/// of exactly this type, and unequal means a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (PaySubscriptionRequest); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer tells the base
		/// constructor how to treat the javaReference it is given.
		/// </summary>
		protected PaySubscriptionRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.raltania.android.model']/class[@name='PaySubscriptionRequest']/constructor[@name='PaySubscriptionRequest' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public PaySubscriptionRequest () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle at this point means the peer is already tied to a Java object, so
			// the constructor returns instead of creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs its own Java type instantiated, so the instance is
				// created from GetType() with the "()V" signature rather than from class_ref.
				if (GetType () != typeof (PaySubscriptionRequest)) {
					// With TransferLocalRef, SetHandle takes over the local reference returned by
					// StartCreateInstance, and the peer owns it from then on.
					SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor on the object just allocated; Handle must already
					// be set because the call is made on it.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Exact type: the constructor ID is resolved once and then shared by later
				// constructions.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// Invokes Java's no-argument PaySubscriptionRequest constructor on the allocated
				// object, completing the same two-step creation used for subclasses.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

	}
}
