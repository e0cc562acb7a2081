/*
 * Defines three tag views that differ only in the localized text they pass to TagTextView. Each
 * gets its text and the same blue color only when built in code from a Context alone. The
 * constructors that take an attribute set pass no label or color to the base, so any tag text they
 * show comes from TagTextView or the attributes.
 */
using Android.App;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Droid.Platform;
using Cirrious.MvvmCross.Platform;
using Shared;
using Cirrious.MvvmCross.Droid;
using Android.Content;

namespace com.mivalin.android.core
{
    public class DepositTagTextView : TagTextView
    {
        /// <summary>
        /// The label is looked up with the key "deposit" when the view is built, so it follows the
        /// language in effect at that moment.
        /// </summary>
        public DepositTagTextView(Context context) : base(context, LanguageUtils.LocalizedString("deposit"), Android.Graphics.Color.ParseColor("#338cff"))
        {
            
        }

        /// <summary>
        /// Passes no label or color to the base.
        /// </summary>
        public DepositTagTextView(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs)
        {
        }
        public DepositTagTextView(Context context, Android.Util.IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            
        }
    }

    public class PromotionTagTextView : TagTextView
    {
        /// <summary>
        /// Same pattern as the deposit tag, with the key "promo".
        /// </summary>
        public PromotionTagTextView(Context context) : base(context, LanguageUtils.LocalizedString("promo"), Android.Graphics.Color.ParseColor("#338cff"))
        {
            
        }

        public PromotionTagTextView(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs)
        {
        }
        public PromotionTagTextView(Context context, Android.Util.IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            
        }
    }

    public class SecurityTagTextView : TagTextView
    {
        /// <summary>
        /// Uses the key "securityTag", and the color string is parsed again for each new view.
        /// </summary>
        public SecurityTagTextView(Context context) : base(context, LanguageUtils.LocalizedString("securityTag"), Android.Graphics.Color.ParseColor("#338cff"))
        {
            
        }
        public SecurityTagTextView(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs)
        {
        }
        public SecurityTagTextView(Context context, Android.Util.IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            
        }
    }
}
