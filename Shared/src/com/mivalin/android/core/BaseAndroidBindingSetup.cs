using Android.Content;
using Cirrious.MvvmCross.Droid.Platform;

namespace com.mivalin.android.core
{
    /// <summary>
    /// The setup the store apps share; the app's own views and the MessageToCommand converter are
    /// found in this assembly, which the apps add to their view assemblies.
    /// </summary>
    public abstract class BaseAndroidBindingSetup : MvxAndroidSetup
    {
        protected BaseAndroidBindingSetup(Context applicationContext) : base(applicationContext)
        {
        }
    }
}
