using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;
using Java.Lang;

namespace com.mivalin.android.core
{
    /// <summary>
    /// Represents a TextView indicating age restriction
    /// </summary>
    public class AgeRestrictionTextView : TagTextView
    {
        #region Constructor

        /// <summary>
        /// Only this code-built constructor passes the localized tag text and blue color to the
        /// base.
        /// </summary>
        public AgeRestrictionTextView(Context context)
            : base(context, Shared.LanguageUtils.LocalizedString("ageRestrictionTag"), Color.ParseColor("#338cff")) //calling base to set to appropriate color and text
        {
        }

        /// <summary>
        /// Layout-built constructors pass no text or color of their own.
        /// </summary>
        public AgeRestrictionTextView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public AgeRestrictionTextView(Context context, IAttributeSet attrs, int defStyle) :
        base (context, attrs, defStyle) { }

        #endregion
    }
}
