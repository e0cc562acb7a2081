using Android.Content;
using Android.Util;
using Android.Widget;

namespace com.mivalin.android.core
{
    /// <summary>
    /// A text view for amounts; money shows an amount with two decimals.
    /// </summary>
    public class CurrencyTextView : TextView
    {
        public CurrencyTextView(Context context) : base(context)
        {
        }

        public CurrencyTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public double money
        {
            set { Text = value.ToString("0.00"); }
        }
    }
}
