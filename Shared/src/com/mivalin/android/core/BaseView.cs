using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.ViewModels;
using Shared;

namespace com.mivalin.android.core
{
    /// <summary>
    /// Base of the app's screens: full screen, with the app's fonts on its texts.
    /// </summary>
    public abstract class BaseView<TViewModel> : MvxActivity<TViewModel> where TViewModel : class, IMvxViewModel
    {
        private const string RegularFontName = "fonts/OpenSans-Regular.ttf";

        protected override void OnCreate(Bundle bundle)
        {
            Window.AddFlags(WindowManagerFlags.Fullscreen);
            base.OnCreate(bundle);
        }

        /// <summary>
        /// Sets the regular font, or the bold one for a root, on every text under the view, or
        /// under the content view when none is given.
        /// </summary>
        protected void overrideFonts(bool root, ViewGroup view = null)
        {
            if (view == null)
            {
                view = (ViewGroup)Window.DecorView;
            }
            var fontName = root ? Mvx.Resolve<ILocalizationUtil>().GetBoldFontName() : RegularFontName;
            setFont(view, Typeface.CreateFromAsset(Assets, fontName));
        }

        private void setFont(ViewGroup group, Typeface typeface)
        {
            for (int i = 0; i < group.ChildCount; i++)
            {
                var child = group.GetChildAt(i);
                if (child is TextView)
                {
                    ((TextView)child).Typeface = typeface;
                }
                else if (child is ViewGroup)
                {
                    setFont((ViewGroup)child, typeface);
                }
            }
        }

        /// <summary>
        /// True while this screen is shown and the app's package name contains the text.
        /// </summary>
        protected bool isForeground(string text)
        {
            return !IsFinishing && PackageName.Contains(text)
                && Mvx.Resolve<Cirrious.CrossCore.Droid.Platform.IMvxAndroidCurrentTopActivity>().Activity == this;
        }
    }
}
