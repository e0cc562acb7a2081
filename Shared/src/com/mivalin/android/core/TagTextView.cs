/*
 * Provides a small badge-style text view. The code-built constructor sets the badge_circle_blue
 * drawable as background, a text color read from the tagtext color resource, 10 sp centered text,
 * and an OpenSans font loaded from the app assets. The two attribute-set constructors used for
 * layout inflation only call the base, so those views keep their XML styling.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Support.V4.Content;

namespace com.mivalin.android.core
{
    public class TagTextView : TextView
    {
        public TagTextView(Android.Content.Context context, string text, Android.Graphics.Color textColor) : base(context)
        {
            this.SetBackgroundResource(Resource.Drawable.badge_circle_blue);
            var customColor = ContextCompat.GetColor(context, Resource.Color.tagtext);
            var color = new Android.Graphics.Color(customColor);
            SetTextColor(color);

            this.Text = text;

            this.TextSize = 10;

            this.TextAlignment = TextAlignment.Center;
            Gravity = GravityFlags.Center;
            Typeface = Typeface.CreateFromAsset(this.Context.Assets, "fonts/OpenSans-Regular.ttf");

        }

        public TagTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public TagTextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

    }
}
