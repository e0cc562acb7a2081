using Android.Content;
using Android.Util;
using Android.Widget;

namespace com.mivalin.android.core.Views.Image
{
    /// <summary>
    /// An image view for pages such as the invoice, inflated from layouts.
    /// </summary>
    public class ScaleImageView : ImageView
    {
        public ScaleImageView(Context context) : base(context)
        {
        }

        public ScaleImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
