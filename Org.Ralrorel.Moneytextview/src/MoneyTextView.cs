/*
 * Binds a Java view class to C# through JNI, so managed code can create it, configure it and
 * subclass it. Each constructor either adopts a Java object that already exists or allocates one,
 * registers its handle with this wrapper, and then runs the matching Java constructor. Each setter
 * looks up and caches a Java method ID, packs its arguments into JValues and calls into Java,
 * picking a virtual or nonvirtual call by the runtime type. Each setter also has a static
 * callback, reached through its registered handler, that lets Java calls land on managed
 * overrides. The nested Section class exposes Java instance fields as properties and wraps two
 * measuring methods the same way.
 */
using System;
using Android.Runtime;

namespace Org.Ralrorel.Moneytextview
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView']"
	[global::Android.Runtime.Register ("org/ralrorel/moneytextview/MoneyTextView", DoNotGenerateAcw=true)]
	public class MoneyTextView : global::Android.Views.View {

		/// <summary>
		/// Filled by JNIEnv.FindClass on the first class_ref read and reused afterwards, so the
		/// class lookup happens once per process and every instance shares the result.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method ID lookup in the outer class goes through this property, so all of them
		/// resolve against the same Java class, "org/ralrorel/moneytextview/MoneyTextView".
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/ralrorel/moneytextview/MoneyTextView", ref java_class_handle);
			}
		}

		/// <summary>
		/// The setters' nonvirtual branch calls the Java implementation on this class, not whatever
		/// a Java subclass would dispatch to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each setter compares GetType() with this; equality means the object is exactly
		/// MoneyTextView and not a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (MoneyTextView); }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; no Java constructor runs,
		/// and transfer says whether this wrapper takes ownership of javaReference or leaves it to
		/// the caller.
		/// </summary>
		protected MoneyTextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor method ID for the (Context, AttributeSet, int, int) overload, looked up on
		/// the first direct construction of MoneyTextView with these arguments and shared by all
		/// later ones.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_II;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView']/constructor[@name='MoneyTextView' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;II)V", "")]
		public unsafe MoneyTextView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1, int p2, int p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists and this managed constructor
			// is running only to attach to it; returning here keeps that peer instead of creating
			// a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// JNI signature: Context, AttributeSet, int, int, returning void. StartCreateInstance
			// and FinishCreateInstance use it to pick the Java constructor.
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;II)V";
			// The stack buffer is enough because both JNI calls that read it finish before the
			// constructor returns.
			JValue* __args = stackalloc JValue [4];
			// Slots must follow the signature's parameter order: p0 goes first as the Context
			// reference, and the two ints take slots 2 and 3.
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			// For a managed subclass, the Java class to create is the one registered for that
			// subclass, so it is found from the Type; using class_ref here would make a plain Java
			// MoneyTextView without the subclass's Java-side overrides.
			if (GetType () != typeof (MoneyTextView)) {
				// The Java object is allocated first and its local reference is handed to
				// SetHandle to own. That registers this wrapper before any Java constructor code
				// runs, so callbacks made during construction can find it.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, __args),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the allocated object with the same signature and
				// the same arguments.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
				return;
			}

			// Resolved once and kept in the static field; a zero value means no lookup has
			// happened yet.
			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_II == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_II = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;II)V");
			// Same allocate-then-register step as the subclass branch, but it uses the cached
			// class reference and constructor ID directly.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_II, __args),
					JniHandleOwnership.TransferLocalRef);

			// Completes construction by invoking the cached four-argument constructor on the
			// handle that was just registered.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_II, __args);
		}

		/// <summary>
		/// Cached constructor ID for the three-argument overload, separate from the four-argument
		/// one because JNI method IDs are tied to the exact signature.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView']/constructor[@name='MoneyTextView' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe MoneyTextView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1, int p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the four-argument constructor: an existing Java peer is reused,
			// never replaced.
			if (Handle != IntPtr.Zero)
				return;

			// Signature differs from the four-argument form only by its single trailing int, so
			// the Java side picks a different constructor.
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			// Subclass instances again get the Java class registered for their own managed type.
			if (GetType () != typeof (MoneyTextView)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
				return;
			}

			// Looked up only on the first direct three-argument construction; later ones reuse the
			// ID.
			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args),
					JniHandleOwnership.TransferLocalRef);

			// The Java constructor runs only after SetHandle, so the wrapper is already registered
			// if that constructor calls back into managed code.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args);
		}

		/// <summary>
		/// Cached ID for the (Context, AttributeSet) constructor, the form taking exactly these two
		/// arguments.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView']/constructor[@name='MoneyTextView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe MoneyTextView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java peer is already attached.
			if (Handle != IntPtr.Zero)
				return;

			// Two reference arguments and a void return, matching the two JValue slots below.
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// The branch for managed subclasses returns early, so the cached-ID path below serves
			// only exact MoneyTextView instances.
			if (GetType () != typeof (MoneyTextView)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
				return;
			}

			// Filled on first use and shared by all later constructions through this overload.
			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
					JniHandleOwnership.TransferLocalRef);

			// Construction ends here; after this the handle refers to a fully constructed Java
			// object.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
		}

		/// <summary>
		/// Cached ID for the constructor that takes only a Context.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView']/constructor[@name='MoneyTextView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe MoneyTextView (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An object already backed by Java keeps its handle; nothing below runs.
			if (Handle != IntPtr.Zero)
				return;

			// The signature has one Context parameter, so the argument buffer below has one slot.
			const string __id = "(Landroid/content/Context;)V";
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Subclass types are created through their own registered Java class rather than
			// class_ref.
			if (GetType () != typeof (MoneyTextView)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
				return;
			}

			// Lazy one-time lookup of the Context-only constructor.
			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
					JniHandleOwnership.TransferLocalRef);

			// Runs the Context-only Java constructor on the handle registered just before.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Holds the callback delegate once GetSetAmount_FHandler has built it; the handler name in
		/// SetAmount's Register attribute is how that method is found.
		/// </summary>
		static Delegate cb_setAmount_F;
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setAmount(float), cached after the first call so later calls skip the
		/// lookup.
		/// </summary>
		static IntPtr id_setAmount_F;

		/// <summary>
		/// Builds the delegate only once and returns the same instance afterwards.
		/// JNINativeWrapper.CreateDelegate wraps n_SetAmount_F so an exception thrown in managed
		/// code is handled by the runtime instead of unwinding through JNI frames.
		/// </summary>
		static Delegate GetSetAmount_FHandler ()
		{
			if (cb_setAmount_F == null)
				cb_setAmount_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetAmount_F);
			return cb_setAmount_F;
		}

		/// <summary>
		/// Entry point when Java invokes setAmount(float) on an object whose Java class routes that
		/// method to managed code; the float arrives as is and needs no conversion.
		/// </summary>
		static void n_SetAmount_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			// DoNotTransfer because the JNI caller owns native__this; the wrapper found or created
			// here must not free it.
			global::Org.Ralrorel.Moneytextview.MoneyTextView __this = global::Java.Lang.Object.GetObject<global::Org.Ralrorel.Moneytextview.MoneyTextView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a managed subclass override of SetAmount runs here.
			__this.SetAmount (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView']/method[@name='setAmount' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setAmount", "(F)V", "GetSetAmount_FHandler")]
		public virtual unsafe void SetAmount (float p0)
		{
			// Shared by every instance; resolved against class_ref, so it names MoneyTextView's
			// own setAmount.
			if (id_setAmount_F == IntPtr.Zero)
				id_setAmount_F = JNIEnv.GetMethodID (class_ref, "setAmount", "(F)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// An exact MoneyTextView gets a normal virtual call. For a managed subclass, a virtual
			// call would reach the subclass's Java override, which calls back into managed
			// SetAmount; if that override calls base, the loop repeats. The nonvirtual call on
			// ThresholdClass breaks this by running MoneyTextView's Java method directly.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setAmount_F, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAmount", "(F)V"), __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for the two-argument setAmount callback, kept apart from the float-only one
		/// because the Java signatures differ.
		/// </summary>
		static Delegate cb_setAmount_FLjava_lang_String_;
#pragma warning restore 0169

		static IntPtr id_setAmount_FLjava_lang_String_;

		/// <summary>
		/// Same once-only delegate creation as the float-only handler; the delegate type adds an
		/// IntPtr for the Java string reference.
		/// </summary>
		static Delegate GetSetAmount_FLjava_lang_String_Handler ()
		{
			if (cb_setAmount_FLjava_lang_String_ == null)
				cb_setAmount_FLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, IntPtr>) n_SetAmount_FLjava_lang_String_);
			return cb_setAmount_FLjava_lang_String_;
		}

		/// <summary>
		/// Reached when Java calls setAmount(float, String) on an object routed to managed code.
		/// </summary>
		static void n_SetAmount_FLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, float p0, IntPtr native_p1)
		{
			global::Org.Ralrorel.Moneytextview.MoneyTextView __this = global::Java.Lang.Object.GetObject<global::Org.Ralrorel.Moneytextview.MoneyTextView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string; DoNotTransfer leaves the caller's
			// reference alive.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a managed override of the two-argument SetAmount receives the
			// converted string.
			__this.SetAmount (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView']/method[@name='setAmount' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='java.lang.String']]"
		[Register ("setAmount", "(FLjava/lang/String;)V", "GetSetAmount_FLjava_lang_String_Handler")]
		public virtual unsafe void SetAmount (float p0, string p1)
		{
			// Worked signature: "(FLjava/lang/String;)V" reads as a float, then a
			// java.lang.String, returning void, so it must stay in step with the two JValue slots
			// below.
			if (id_setAmount_FLjava_lang_String_ == IntPtr.Zero)
				id_setAmount_FLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAmount", "(FLjava/lang/String;)V");
			// A new local reference to a Java string holding p1's characters; the finally block
			// below releases it.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				// Same virtual-or-nonvirtual choice as the float-only SetAmount, for the same
				// recursion reason.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAmount_FLjava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAmount", "(FLjava/lang/String;)V"), __args);
			} finally {
				// Runs even if the Java call throws, so a failing call cannot leak the local
				// string reference.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback delegate for setBaseColor(int), created once by GetSetBaseColor_IHandler.
		/// </summary>
		static Delegate cb_setBaseColor_I;
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setBaseColor with signature "(I)V", one Java int and no return value.
		/// </summary>
		static IntPtr id_setBaseColor_I;

		/// <summary>
		/// Lazy construction keeps a single delegate instance for every registration of this
		/// callback.
		/// </summary>
		static Delegate GetSetBaseColor_IHandler ()
		{
			if (cb_setBaseColor_I == null)
				cb_setBaseColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBaseColor_I);
			return cb_setBaseColor_I;
		}

		/// <summary>
		/// Java-to-managed bridge: finds the wrapper for native__this and forwards the int
		/// unchanged.
		/// </summary>
		static void n_SetBaseColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Ralrorel.Moneytextview.MoneyTextView __this = global::Java.Lang.Object.GetObject<global::Org.Ralrorel.Moneytextview.MoneyTextView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetBaseColor (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView']/method[@name='setBaseColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setBaseColor", "(I)V", "GetSetBaseColor_IHandler")]
		public virtual unsafe void SetBaseColor (int p0)
		{
			// Looked up once against class_ref and then reused by every instance.
			if (id_setBaseColor_I == IntPtr.Zero)
				id_setBaseColor_I = JNIEnv.GetMethodID (class_ref, "setBaseColor", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Exact MoneyTextView instances use a virtual call; managed subclasses call the Java
			// method on ThresholdClass nonvirtually to avoid calling back into their own override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setBaseColor_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBaseColor", "(I)V"), __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback delegate for setBaseTextSize(float).
		/// </summary>
		static Delegate cb_setBaseTextSize_F;
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the "(F)V" setBaseTextSize overload.
		/// </summary>
		static IntPtr id_setBaseTextSize_F;

		/// <summary>
		/// Creates the wrapped delegate on first request only.
		/// </summary>
		static Delegate GetSetBaseTextSize_FHandler ()
		{
			if (cb_setBaseTextSize_F == null)
				cb_setBaseTextSize_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetBaseTextSize_F);
			return cb_setBaseTextSize_F;
		}

		/// <summary>
		/// Forwards a Java setBaseTextSize call to the managed virtual method, so subclass
		/// overrides see it.
		/// </summary>
		static void n_SetBaseTextSize_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Org.Ralrorel.Moneytextview.MoneyTextView __this = global::Java.Lang.Object.GetObject<global::Org.Ralrorel.Moneytextview.MoneyTextView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetBaseTextSize (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView']/method[@name='setBaseTextSize' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setBaseTextSize", "(F)V", "GetSetBaseTextSize_FHandler")]
		public virtual unsafe void SetBaseTextSize (float p0)
		{
			// One-time lookup; later calls go straight to packing arguments.
			if (id_setBaseTextSize_F == IntPtr.Zero)
				id_setBaseTextSize_F = JNIEnv.GetMethodID (class_ref, "setBaseTextSize", "(F)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The nonvirtual branch looks up its method ID on ThresholdClass on every call instead
			// of using the cached field.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setBaseTextSize_F, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBaseTextSize", "(F)V"), __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback delegate for setDecimalFormat, whose argument is a Java object reference.
		/// </summary>
		static Delegate cb_setDecimalFormat_Ljava_text_DecimalFormat_;
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setDecimalFormat taking a java.text.DecimalFormat and returning void.
		/// </summary>
		static IntPtr id_setDecimalFormat_Ljava_text_DecimalFormat_;

		/// <summary>
		/// The delegate's third parameter is an IntPtr because object arguments cross JNI as
		/// references.
		/// </summary>
		static Delegate GetSetDecimalFormat_Ljava_text_DecimalFormat_Handler ()
		{
			if (cb_setDecimalFormat_Ljava_text_DecimalFormat_ == null)
				cb_setDecimalFormat_Ljava_text_DecimalFormat_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDecimalFormat_Ljava_text_DecimalFormat_);
			return cb_setDecimalFormat_Ljava_text_DecimalFormat_;
		}

		/// <summary>
		/// Turns both JNI references into managed wrappers before calling the managed method.
		/// </summary>
		static void n_SetDecimalFormat_Ljava_text_DecimalFormat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Ralrorel.Moneytextview.MoneyTextView __this = global::Java.Lang.Object.GetObject<global::Org.Ralrorel.Moneytextview.MoneyTextView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the DecimalFormat reference without taking ownership, because the Java caller
			// still holds it.
			global::Java.Text.DecimalFormat p0 = global::Java.Lang.Object.GetObject<global::Java.Text.DecimalFormat> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDecimalFormat (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView']/method[@name='setDecimalFormat' and count(parameter)=1 and parameter[1][@type='java.text.DecimalFormat']]"
		[Register ("setDecimalFormat", "(Ljava/text/DecimalFormat;)V", "GetSetDecimalFormat_Ljava_text_DecimalFormat_Handler")]
		public virtual unsafe void SetDecimalFormat (global::Java.Text.DecimalFormat p0)
		{
			// Cached once for all MoneyTextView instances.
			if (id_setDecimalFormat_Ljava_text_DecimalFormat_ == IntPtr.Zero)
				id_setDecimalFormat_Ljava_text_DecimalFormat_ = JNIEnv.GetMethodID (class_ref, "setDecimalFormat", "(Ljava/text/DecimalFormat;)V");
			JValue* __args = stackalloc JValue [1];
			// A JValue built from a Java object carries that object's handle, so p0 is passed by
			// reference, not copied into Java.
			__args [0] = new JValue (p0);
			// The same threshold check keeps subclass overrides from looping back through Java.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setDecimalFormat_Ljava_text_DecimalFormat_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDecimalFormat", "(Ljava/text/DecimalFormat;)V"), __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback delegate for setDecimalMargin(float).
		/// </summary>
		static Delegate cb_setDecimalMargin_F;
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setDecimalMargin, signature "(F)V".
		/// </summary>
		static IntPtr id_setDecimalMargin_F;

		/// <summary>
		/// Builds the setDecimalMargin callback once and returns it on every later request.
		/// </summary>
		static Delegate GetSetDecimalMargin_FHandler ()
		{
			if (cb_setDecimalMargin_F == null)
				cb_setDecimalMargin_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetDecimalMargin_F);
			return cb_setDecimalMargin_F;
		}

		/// <summary>
		/// Bridges a Java setDecimalMargin call to the managed virtual method.
		/// </summary>
		static void n_SetDecimalMargin_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Org.Ralrorel.Moneytextview.MoneyTextView __this = global::Java.Lang.Object.GetObject<global::Org.Ralrorel.Moneytextview.MoneyTextView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDecimalMargin (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView']/method[@name='setDecimalMargin' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setDecimalMargin", "(F)V", "GetSetDecimalMargin_FHandler")]
		public virtual unsafe void SetDecimalMargin (float p0)
		{
			// Lazy ID lookup shared across instances.
			if (id_setDecimalMargin_F == IntPtr.Zero)
				id_setDecimalMargin_F = JNIEnv.GetMethodID (class_ref, "setDecimalMargin", "(F)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Virtual call for exact instances, nonvirtual call on ThresholdClass for managed
			// subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setDecimalMargin_F, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDecimalMargin", "(F)V"), __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback delegate for setDecimalSeparator, whose parameter is a Java char.
		/// </summary>
		static Delegate cb_setDecimalSeparator_C;
#pragma warning restore 0169

		/// <summary>
		/// Method ID for "(C)V": one Java char, which is a 16-bit UTF-16 unit like a C# char.
		/// </summary>
		static IntPtr id_setDecimalSeparator_C;

		/// <summary>
		/// The delegate takes a char directly, since both sides use the same 16-bit representation.
		/// </summary>
		static Delegate GetSetDecimalSeparator_CHandler ()
		{
			if (cb_setDecimalSeparator_C == null)
				cb_setDecimalSeparator_C = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, char>) n_SetDecimalSeparator_C);
			return cb_setDecimalSeparator_C;
		}

		/// <summary>
		/// Passes the Java char straight to the managed overload.
		/// </summary>
		static void n_SetDecimalSeparator_C (IntPtr jnienv, IntPtr native__this, char p0)
		{
			global::Org.Ralrorel.Moneytextview.MoneyTextView __this = global::Java.Lang.Object.GetObject<global::Org.Ralrorel.Moneytextview.MoneyTextView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDecimalSeparator (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView']/method[@name='setDecimalSeparator' and count(parameter)=1 and parameter[1][@type='char']]"
		[Register ("setDecimalSeparator", "(C)V", "GetSetDecimalSeparator_CHandler")]
		public virtual unsafe void SetDecimalSeparator (char p0)
		{
			// Resolved once against class_ref.
			if (id_setDecimalSeparator_C == IntPtr.Zero)
				id_setDecimalSeparator_C = JNIEnv.GetMethodID (class_ref, "setDecimalSeparator", "(C)V");
			JValue* __args = stackalloc JValue [1];
			// The char goes into a single JValue slot with no conversion.
			__args [0] = new JValue (p0);
			// Threshold check as in the other setters.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setDecimalSeparator_C, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDecimalSeparator", "(C)V"), __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback delegate for setDecimalsColor(int).
		/// </summary>
		static Delegate cb_setDecimalsColor_I;
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setDecimalsColor, signature "(I)V".
		/// </summary>
		static IntPtr id_setDecimalsColor_I;

		/// <summary>
		/// Wrapped once and reused.
		/// </summary>
		static Delegate GetSetDecimalsColor_IHandler ()
		{
			if (cb_setDecimalsColor_I == null)
				cb_setDecimalsColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDecimalsColor_I);
			return cb_setDecimalsColor_I;
		}

		/// <summary>
		/// Forwards the Java int to managed SetDecimalsColor through virtual dispatch.
		/// </summary>
		static void n_SetDecimalsColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Ralrorel.Moneytextview.MoneyTextView __this = global::Java.Lang.Object.GetObject<global::Org.Ralrorel.Moneytextview.MoneyTextView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDecimalsColor (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView']/method[@name='setDecimalsColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDecimalsColor", "(I)V", "GetSetDecimalsColor_IHandler")]
		public virtual unsafe void SetDecimalsColor (int p0)
		{
			// First call resolves the ID; every later call reuses it.
			if (id_setDecimalsColor_I == IntPtr.Zero)
				id_setDecimalsColor_I = JNIEnv.GetMethodID (class_ref, "setDecimalsColor", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The nonvirtual path runs the Java method declared on ThresholdClass, bypassing any
			// subclass override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setDecimalsColor_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDecimalsColor", "(I)V"), __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback delegate for setDecimalsTextSize(float).
		/// </summary>
		static Delegate cb_setDecimalsTextSize_F;
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setDecimalsTextSize, signature "(F)V".
		/// </summary>
		static IntPtr id_setDecimalsTextSize_F;

		/// <summary>
		/// Lazily wraps n_SetDecimalsTextSize_F for JNI registration.
		/// </summary>
		static Delegate GetSetDecimalsTextSize_FHandler ()
		{
			if (cb_setDecimalsTextSize_F == null)
				cb_setDecimalsTextSize_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetDecimalsTextSize_F);
			return cb_setDecimalsTextSize_F;
		}

		/// <summary>
		/// Java-side calls to setDecimalsTextSize come through here into the managed method.
		/// </summary>
		static void n_SetDecimalsTextSize_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Org.Ralrorel.Moneytextview.MoneyTextView __this = global::Java.Lang.Object.GetObject<global::Org.Ralrorel.Moneytextview.MoneyTextView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDecimalsTextSize (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView']/method[@name='setDecimalsTextSize' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setDecimalsTextSize", "(F)V", "GetSetDecimalsTextSize_FHandler")]
		public virtual unsafe void SetDecimalsTextSize (float p0)
		{
			// Looked up once per process.
			if (id_setDecimalsTextSize_F == IntPtr.Zero)
				id_setDecimalsTextSize_F = JNIEnv.GetMethodID (class_ref, "setDecimalsTextSize", "(F)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Same split between virtual and nonvirtual invocation as in the other setters.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setDecimalsTextSize_F, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDecimalsTextSize", "(F)V"), __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback delegate for setIncludeDecimalSeparator, which takes a Java boolean.
		/// </summary>
		static Delegate cb_setIncludeDecimalSeparator_Z;
#pragma warning restore 0169

		/// <summary>
		/// Method ID for "(Z)V", where Z is the JNI code for boolean.
		/// </summary>
		static IntPtr id_setIncludeDecimalSeparator_Z;

		/// <summary>
		/// The delegate takes a bool; the JNI layer carries the Java boolean value across.
		/// </summary>
		static Delegate GetSetIncludeDecimalSeparator_ZHandler ()
		{
			if (cb_setIncludeDecimalSeparator_Z == null)
				cb_setIncludeDecimalSeparator_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetIncludeDecimalSeparator_Z);
			return cb_setIncludeDecimalSeparator_Z;
		}

		/// <summary>
		/// Forwards the boolean to the managed virtual method.
		/// </summary>
		static void n_SetIncludeDecimalSeparator_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Org.Ralrorel.Moneytextview.MoneyTextView __this = global::Java.Lang.Object.GetObject<global::Org.Ralrorel.Moneytextview.MoneyTextView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetIncludeDecimalSeparator (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView']/method[@name='setIncludeDecimalSeparator' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setIncludeDecimalSeparator", "(Z)V", "GetSetIncludeDecimalSeparator_ZHandler")]
		public virtual unsafe void SetIncludeDecimalSeparator (bool p0)
		{
			// Cached after the first lookup.
			if (id_setIncludeDecimalSeparator_Z == IntPtr.Zero)
				id_setIncludeDecimalSeparator_Z = JNIEnv.GetMethodID (class_ref, "setIncludeDecimalSeparator", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			// The bool fills a single JValue slot as a Java boolean.
			__args [0] = new JValue (p0);
			// The threshold check chooses between a virtual and a nonvirtual call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setIncludeDecimalSeparator_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIncludeDecimalSeparator", "(Z)V"), __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback delegate for setSymbol(String).
		/// </summary>
		static Delegate cb_setSymbol_Ljava_lang_String_;
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setSymbol with one java.lang.String parameter.
		/// </summary>
		static IntPtr id_setSymbol_Ljava_lang_String_;

		/// <summary>
		/// The IntPtr parameter carries the Java string reference into the callback.
		/// </summary>
		static Delegate GetSetSymbol_Ljava_lang_String_Handler ()
		{
			if (cb_setSymbol_Ljava_lang_String_ == null)
				cb_setSymbol_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSymbol_Ljava_lang_String_);
			return cb_setSymbol_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string to a managed string before calling SetSymbol.
		/// </summary>
		static void n_SetSymbol_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Ralrorel.Moneytextview.MoneyTextView __this = global::Java.Lang.Object.GetObject<global::Org.Ralrorel.Moneytextview.MoneyTextView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer keeps the caller's string reference alive after the copy.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetSymbol (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView']/method[@name='setSymbol' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setSymbol", "(Ljava/lang/String;)V", "GetSetSymbol_Ljava_lang_String_Handler")]
		public virtual unsafe void SetSymbol (string p0)
		{
			// Resolved once and shared.
			if (id_setSymbol_Ljava_lang_String_ == IntPtr.Zero)
				id_setSymbol_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSymbol", "(Ljava/lang/String;)V");
			// Creates a temporary Java string for the call; it is released in the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The virtual or nonvirtual choice runs inside the try, so the string reference is
				// freed on both paths.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setSymbol_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSymbol", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Frees the temporary string reference whether or not the Java call succeeded.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback delegate for setSymbolColor(int).
		/// </summary>
		static Delegate cb_setSymbolColor_I;
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setSymbolColor, signature "(I)V".
		/// </summary>
		static IntPtr id_setSymbolColor_I;

		/// <summary>
		/// Built once and handed to the runtime when it registers the native method.
		/// </summary>
		static Delegate GetSetSymbolColor_IHandler ()
		{
			if (cb_setSymbolColor_I == null)
				cb_setSymbolColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSymbolColor_I);
			return cb_setSymbolColor_I;
		}

		/// <summary>
		/// Routes a Java setSymbolColor call into the managed method so overrides apply.
		/// </summary>
		static void n_SetSymbolColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Ralrorel.Moneytextview.MoneyTextView __this = global::Java.Lang.Object.GetObject<global::Org.Ralrorel.Moneytextview.MoneyTextView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSymbolColor (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView']/method[@name='setSymbolColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setSymbolColor", "(I)V", "GetSetSymbolColor_IHandler")]
		public virtual unsafe void SetSymbolColor (int p0)
		{
			// One-time lookup against class_ref.
			if (id_setSymbolColor_I == IntPtr.Zero)
				id_setSymbolColor_I = JNIEnv.GetMethodID (class_ref, "setSymbolColor", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Virtual call for exact instances; nonvirtual call on ThresholdClass for subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setSymbolColor_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSymbolColor", "(I)V"), __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback delegate for setSymbolMargin(float).
		/// </summary>
		static Delegate cb_setSymbolMargin_F;
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setSymbolMargin, signature "(F)V".
		/// </summary>
		static IntPtr id_setSymbolMargin_F;

		/// <summary>
		/// Returns the same wrapped delegate on every request after the first.
		/// </summary>
		static Delegate GetSetSymbolMargin_FHandler ()
		{
			if (cb_setSymbolMargin_F == null)
				cb_setSymbolMargin_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetSymbolMargin_F);
			return cb_setSymbolMargin_F;
		}

		/// <summary>
		/// Forwards the float from Java to managed SetSymbolMargin.
		/// </summary>
		static void n_SetSymbolMargin_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Org.Ralrorel.Moneytextview.MoneyTextView __this = global::Java.Lang.Object.GetObject<global::Org.Ralrorel.Moneytextview.MoneyTextView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSymbolMargin (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView']/method[@name='setSymbolMargin' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setSymbolMargin", "(F)V", "GetSetSymbolMargin_FHandler")]
		public virtual unsafe void SetSymbolMargin (float p0)
		{
			// Looked up lazily and shared by all instances.
			if (id_setSymbolMargin_F == IntPtr.Zero)
				id_setSymbolMargin_F = JNIEnv.GetMethodID (class_ref, "setSymbolMargin", "(F)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Same recursion guard as the other setters.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setSymbolMargin_F, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSymbolMargin", "(F)V"), __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback delegate for setSymbolTextSize(float), the last of the outer class's setters.
		/// </summary>
		static Delegate cb_setSymbolTextSize_F;
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setSymbolTextSize, signature "(F)V".
		/// </summary>
		static IntPtr id_setSymbolTextSize_F;

		/// <summary>
		/// Wraps n_SetSymbolTextSize_F once for the runtime's native registration.
		/// </summary>
		static Delegate GetSetSymbolTextSize_FHandler ()
		{
			if (cb_setSymbolTextSize_F == null)
				cb_setSymbolTextSize_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetSymbolTextSize_F);
			return cb_setSymbolTextSize_F;
		}

		/// <summary>
		/// Bridges Java's setSymbolTextSize into the managed virtual method.
		/// </summary>
		static void n_SetSymbolTextSize_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Org.Ralrorel.Moneytextview.MoneyTextView __this = global::Java.Lang.Object.GetObject<global::Org.Ralrorel.Moneytextview.MoneyTextView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSymbolTextSize (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView']/method[@name='setSymbolTextSize' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setSymbolTextSize", "(F)V", "GetSetSymbolTextSize_FHandler")]
		public virtual unsafe void SetSymbolTextSize (float p0)
		{
			// Resolved on first use against class_ref.
			if (id_setSymbolTextSize_F == IntPtr.Zero)
				id_setSymbolTextSize_F = JNIEnv.GetMethodID (class_ref, "setSymbolTextSize", "(F)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Exact instances dispatch virtually; subclasses call the ThresholdClass method
			// directly.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setSymbolTextSize_F, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSymbolTextSize", "(F)V"), __args);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView.Section']"
		[global::Android.Runtime.Register ("org/ralrorel/moneytextview/MoneyTextView$Section", DoNotGenerateAcw = true)]
		public class Section : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView.Section']/field[@name='bounds']"
			[Register ("bounds")]
			public global::Android.Graphics.Rect Bounds {
				// Reads the Java field "bounds" of type android.graphics.Rect. The field ID is
				// resolved on first access and cached in bounds_jfieldId.
				get {
					if (bounds_jfieldId == IntPtr.Zero) {
						bounds_jfieldId = JNIEnv.GetFieldID (class_ref, "bounds", "Landroid/graphics/Rect;");
					}
					// GetObjectField returns a new local reference, or zero when the Java field is
					// null.
					IntPtr __ret = JNIEnv.GetObjectField (Handle, bounds_jfieldId);
					// TransferLocalRef lets the returned wrapper take over, and later release, the
					// local reference just read.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (bounds_jfieldId == IntPtr.Zero) {
						bounds_jfieldId = JNIEnv.GetFieldID (class_ref, "bounds", "Landroid/graphics/Rect;");
					}
					// Makes a local reference for the assigned Rect so it can be stored in the
					// Java field.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						JNIEnv.SetField (Handle, bounds_jfieldId, native_value);
					} finally {
						// The field keeps its own reference to the Rect, so the temporary local
						// one is freed once SetField is done.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Field ID shared by both accessors of Bounds and by every Section instance.
			/// </summary>
			static IntPtr bounds_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView.Section']/field[@name='color']"
			[Register ("color")]
			public int Color {
				// Reads the Java int field "color"; the value comes back as is, with no
				// conversion.
				get {
					if (color_jfieldId == IntPtr.Zero)
						color_jfieldId = JNIEnv.GetFieldID (class_ref, "color", "I");
					// An int field needs no reference handling, unlike Bounds and Text.
					int __ret = JNIEnv.GetIntField (Handle, color_jfieldId);
					return __ret;
				}
				set {
					if (color_jfieldId == IntPtr.Zero)
						color_jfieldId = JNIEnv.GetFieldID (class_ref, "color", "I");
					// Writes the int straight into the Java field.
					JNIEnv.SetField (Handle, color_jfieldId, value);
				}
			}

			/// <summary>
			/// Field ID for "color", cached on the first get or set.
			/// </summary>
			static IntPtr color_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView.Section']/field[@name='drawUnderline']"
			[Register ("drawUnderline")]
			public bool DrawUnderline {
				// Mirrors the Java boolean field "drawUnderline", whose JNI type code is "Z".
				get {
					if (drawUnderline_jfieldId == IntPtr.Zero) {
						drawUnderline_jfieldId = JNIEnv.GetFieldID (class_ref, "drawUnderline", "Z");
					}
					bool __ret = JNIEnv.GetBooleanField (Handle, drawUnderline_jfieldId);
					return __ret;
				}
				set {
					if (drawUnderline_jfieldId == IntPtr.Zero) {
						drawUnderline_jfieldId = JNIEnv.GetFieldID (class_ref, "drawUnderline", "Z");
					}
					JNIEnv.SetField (Handle, drawUnderline_jfieldId, value);
				}
			}

			/// <summary>
			/// Cached ID for "drawUnderline".
			/// </summary>
			static IntPtr drawUnderline_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView.Section']/field[@name='height']"
			[Register ("height")]
			public int Height {
				// Reads and writes the Java int field "height"; what it measures depends on the
				// Java code that writes it.
				get {
					if (height_jfieldId == IntPtr.Zero) {
						height_jfieldId = JNIEnv.GetFieldID (class_ref, "height", "I");
					}
					int __ret = JNIEnv.GetIntField (Handle, height_jfieldId);
					return __ret;
				}
				set {
					if (height_jfieldId == IntPtr.Zero) {
						height_jfieldId = JNIEnv.GetFieldID (class_ref, "height", "I");
					}
					JNIEnv.SetField (Handle, height_jfieldId, value);
				}
			}

			/// <summary>
			/// Cached ID for "height".
			/// </summary>
			static IntPtr height_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView.Section']/field[@name='text']"
			[Register ("text")]
			public string Text {
				// Exposes the Java String field "text" as a managed string.
				get {
					if (text_jfieldId == IntPtr.Zero) {
						text_jfieldId = JNIEnv.GetFieldID (class_ref, "text", "Ljava/lang/String;");
					}
					IntPtr __ret = JNIEnv.GetObjectField (Handle, text_jfieldId);
					// Copies the Java string into a managed string and releases the local
					// reference, because ownership is transferred.
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (text_jfieldId == IntPtr.Zero) {
						text_jfieldId = JNIEnv.GetFieldID (class_ref, "text", "Ljava/lang/String;");
					}
					// Makes a Java string for the new value; SetField stores its own reference, so
					// this one is freed in finally.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetField (Handle, text_jfieldId, native_value);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Cached ID for "text".
			/// </summary>
			static IntPtr text_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView.Section']/field[@name='textSize']"
			[Register ("textSize")]
			public float TextSize {
				// Reads the Java float field "textSize", JNI type code "F".
				get {
					if (textSize_jfieldId == IntPtr.Zero)
						textSize_jfieldId = JNIEnv.GetFieldID (class_ref, "textSize", "F");
					float __ret = JNIEnv.GetFloatField (Handle, textSize_jfieldId);
					return __ret;
				}
				set {
					if (textSize_jfieldId == IntPtr.Zero)
						textSize_jfieldId = JNIEnv.GetFieldID (class_ref, "textSize", "F");
					JNIEnv.SetField (Handle, textSize_jfieldId, value);
				}
			}

			/// <summary>
			/// Cached ID for "textSize".
			/// </summary>
			static IntPtr textSize_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView.Section']/field[@name='width']"
			[Register ("width")]
			public int Width {
				// Reads and writes the Java int field "width".
				get {
					if (width_jfieldId == IntPtr.Zero) {
						width_jfieldId = JNIEnv.GetFieldID (class_ref, "width", "I");
					}
					int __ret = JNIEnv.GetIntField (Handle, width_jfieldId);
					return __ret;
				}
				set {
					if (width_jfieldId == IntPtr.Zero) {
						width_jfieldId = JNIEnv.GetFieldID (class_ref, "width", "I");
					}
					JNIEnv.SetField (Handle, width_jfieldId, value);
				}
			}

			/// <summary>
			/// Cached ID for "width".
			/// </summary>
			static IntPtr width_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView.Section']/field[@name='x']"
			[Register ("x")]
			public int X {
				// Reads and writes the Java int field "x".
				get {
					if (x_jfieldId == IntPtr.Zero) {
						x_jfieldId = JNIEnv.GetFieldID (class_ref, "x", "I");
					}
					int __ret = JNIEnv.GetIntField (Handle, x_jfieldId);
					return __ret;
				}
				set {
					if (x_jfieldId == IntPtr.Zero) {
						x_jfieldId = JNIEnv.GetFieldID (class_ref, "x", "I");
					}
					JNIEnv.SetField (Handle, x_jfieldId, value);
				}
			}

			/// <summary>
			/// Cached ID for "x".
			/// </summary>
			static IntPtr x_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView.Section']/field[@name='y']"
			[Register ("y")]
			public int Y {
				// Reads and writes the Java int field "y".
				get {
					if (y_jfieldId == IntPtr.Zero) {
						y_jfieldId = JNIEnv.GetFieldID (class_ref, "y", "I");
					}
					int __ret = JNIEnv.GetIntField (Handle, y_jfieldId);
					return __ret;
				}
				set {
					if (y_jfieldId == IntPtr.Zero) {
						y_jfieldId = JNIEnv.GetFieldID (class_ref, "y", "I");
					}
					JNIEnv.SetField (Handle, y_jfieldId, value);
				}
			}

			/// <summary>
			/// Cached ID for "y".
			/// </summary>
			static IntPtr y_jfieldId;

			/// <summary>
			/// Within Section this name hides the outer class_ref, so every field and method ID
			/// here is looked up on the nested Java class "MoneyTextView$Section".
			/// </summary>
			internal static IntPtr class_ref {
				get {
					// The java_class_handle used here is Section's own static field, declared
					// below, not the outer class's, so each class caches its own reference.
					return JNIEnv.FindClass ("org/ralrorel/moneytextview/MoneyTextView$Section", ref java_class_handle);
				}
			}

			/// <summary>
			/// The boundary class for Section's nonvirtual calls in CalculateBounds and
			/// CalculateNumbersHeight.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Compared with GetType() to tell an exact Section from a managed subclass.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (Section); }
			}

			/// <summary>
			/// Wraps an existing Java Section reference without running a Java constructor.
			/// </summary>
			protected Section (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cache for the Section class reference, filled by FindClass on first use.
			/// </summary>
			internal static IntPtr java_class_handle;

			/// <summary>
			/// Constructor ID for Section's no-argument Java constructor.
			/// </summary>
			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView.Section']/constructor[@name='MoneyTextView.Section' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public Section () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Keeps an already attached Java peer rather than creating another one.
				if (Handle != IntPtr.Zero)
					return;

				// With no arguments, only the signature "()V" goes to the runtime; a subclass type
				// is created through its own registered Java class.
				if (GetType () != typeof (Section)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The no-argument constructor ID is resolved once and reused.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Allocates and registers the handle before FinishCreateInstance runs the Java
				// constructor, as in the outer class.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

#pragma warning disable 0169
			/// <summary>
			/// Callback delegate for calculateBounds, which takes an android.text.TextPaint.
			/// </summary>
			static Delegate cb_calculateBounds_Landroid_text_TextPaint_;
#pragma warning restore 0169

			static IntPtr id_calculateBounds_Landroid_text_TextPaint_;

			/// <summary>
			/// Creates the wrapped delegate once for the runtime's registration of calculateBounds.
			/// </summary>
			static Delegate GetCalculateBounds_Landroid_text_TextPaint_Handler ()
			{
				if (cb_calculateBounds_Landroid_text_TextPaint_ == null)
					cb_calculateBounds_Landroid_text_TextPaint_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CalculateBounds_Landroid_text_TextPaint_);
				return cb_calculateBounds_Landroid_text_TextPaint_;
			}

			/// <summary>
			/// Entry point when Java calls calculateBounds on a Section routed to managed code.
			/// </summary>
			static void n_CalculateBounds_Landroid_text_TextPaint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Org.Ralrorel.Moneytextview.MoneyTextView.Section __this = global::Java.Lang.Object.GetObject<global::Org.Ralrorel.Moneytextview.MoneyTextView.Section> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the TextPaint without taking ownership; the Java caller keeps its
				// reference.
				global::Android.Text.TextPaint p0 = global::Java.Lang.Object.GetObject<global::Android.Text.TextPaint> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.CalculateBounds (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView.Section']/method[@name='calculateBounds' and count(parameter)=1 and parameter[1][@type='android.text.TextPaint']]"
			[Register ("calculateBounds", "(Landroid/text/TextPaint;)V", "GetCalculateBounds_Landroid_text_TextPaint_Handler")]
			public virtual unsafe void CalculateBounds (global::Android.Text.TextPaint p0)
			{
				// Looked up on Section's class_ref, so it resolves the nested class's method.
				if (id_calculateBounds_Landroid_text_TextPaint_ == IntPtr.Zero)
					id_calculateBounds_Landroid_text_TextPaint_ = JNIEnv.GetMethodID (class_ref, "calculateBounds", "(Landroid/text/TextPaint;)V");
				JValue* __args = stackalloc JValue [1];
				// The TextPaint is passed by handle, so the Java method works on the same paint
				// object the caller supplied.
				__args [0] = new JValue (p0);
				// A managed subclass of Section gets a nonvirtual call so its override can call
				// base without looping through Java.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_calculateBounds_Landroid_text_TextPaint_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "calculateBounds", "(Landroid/text/TextPaint;)V"), __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Callback delegate for calculateNumbersHeight(TextPaint).
			/// </summary>
			static Delegate cb_calculateNumbersHeight_Landroid_text_TextPaint_;
#pragma warning restore 0169

			static IntPtr id_calculateNumbersHeight_Landroid_text_TextPaint_;

			/// <summary>
			/// Builds the callback once, like the other handlers.
			/// </summary>
			static Delegate GetCalculateNumbersHeight_Landroid_text_TextPaint_Handler ()
			{
				if (cb_calculateNumbersHeight_Landroid_text_TextPaint_ == null)
					cb_calculateNumbersHeight_Landroid_text_TextPaint_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CalculateNumbersHeight_Landroid_text_TextPaint_);
				return cb_calculateNumbersHeight_Landroid_text_TextPaint_;
			}

			/// <summary>
			/// Bridges Java's calculateNumbersHeight into the managed virtual method.
			/// </summary>
			static void n_CalculateNumbersHeight_Landroid_text_TextPaint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Org.Ralrorel.Moneytextview.MoneyTextView.Section __this = global::Java.Lang.Object.GetObject<global::Org.Ralrorel.Moneytextview.MoneyTextView.Section> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// DoNotTransfer: the paint reference stays with the JNI caller.
				global::Android.Text.TextPaint p0 = global::Java.Lang.Object.GetObject<global::Android.Text.TextPaint> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.CalculateNumbersHeight (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.ralrorel.moneytextview']/class[@name='MoneyTextView.Section']/method[@name='calculateNumbersHeight' and count(parameter)=1 and parameter[1][@type='android.text.TextPaint']]"
			[Register ("calculateNumbersHeight", "(Landroid/text/TextPaint;)V", "GetCalculateNumbersHeight_Landroid_text_TextPaint_Handler")]
			public virtual unsafe void CalculateNumbersHeight (global::Android.Text.TextPaint p0)
			{
				// Cached ID for calculateNumbersHeight on the nested class.
				if (id_calculateNumbersHeight_Landroid_text_TextPaint_ == IntPtr.Zero)
					id_calculateNumbersHeight_Landroid_text_TextPaint_ = JNIEnv.GetMethodID (class_ref, "calculateNumbersHeight", "(Landroid/text/TextPaint;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Same virtual or nonvirtual choice as CalculateBounds, with the method ID looked
				// up on ThresholdClass for the nonvirtual path.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_calculateNumbersHeight_Landroid_text_TextPaint_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "calculateNumbersHeight", "(Landroid/text/TextPaint;)V"), __args);
			}
		}

	}
}
