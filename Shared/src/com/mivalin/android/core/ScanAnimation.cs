/*
 * Draws a scanning line that moves down and up inside a custom view with a wide translucent
 * border. OnSizeChanged sets the line's horizontal span and travel range from the view size.
 * OnDraw advances the line by a fixed step whenever enough time has passed and then requests
 * another frame, so the view keeps redrawing itself.
 */
using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace com.mivalin.android.core
{

    public class ScanAnimation : View
    {
        private const int DELAY = 100;

        private object mSvgLock = new object();
        private const int INITIAL_POS = 25;
        private int pos;
        private long lastTick;

        private Paint paintRedLine;
        private int left;
        private int right;
        private int animWidth;
        private bool fwd = true;
        private int fwdCount = 0;
        private const int fwdJump = 5;

        private int viewHeight;
        private int viewWidth;

        public ScanAnimation(Context context) : base(context)
        {
            lastTick = 0;
            paintRedLine = new Paint();
            paintRedLine.Color = Color.ParseColor("#C5CAE9");
            paintRedLine.SetStyle(Paint.Style.Stroke);
            paintRedLine.StrokeWidth = 3;
            Android.Graphics.Drawables.GradientDrawable mShape = new Android.Graphics.Drawables.GradientDrawable();
            // The border is a 25 px black stroke at alpha 75 of 255.
            mShape.SetStroke(25, Color.Argb(75, 0, 0, 0));
            Background = mShape;

        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            viewHeight = h;
            viewWidth = w;

            pos = INITIAL_POS;
            // The line travels from y = 25 to height - 25, which is 25 to 575 in a 600 px high
            // view. It is inset by a thirtieth of the width at each side, spanning 30 to 870 in a
            // 900 px wide view.
            animWidth = viewHeight - pos;

            left = w / 30;
            right = w - left;

        }


        protected override void OnDraw(Canvas canvas)
        {
            lock (mSvgLock)
            {
                // Ticks are 100 ns units, so dividing by 1000 gives tenths of a millisecond, and
                // DELAY 100 allows at most one 5 px step every 10 ms. Because lastTick starts at
                // 0, the first draw steps at once.
                long mil_sec = (System.DateTime.Now.Ticks - lastTick) / 1000;
                if (mil_sec >= DELAY)
                {
                    if (fwd && pos < animWidth)
                    {
                        pos += fwdJump;
                        fwdCount++;
                        if (pos >= animWidth)
                        {
                            fwd = false;
                        }
                    }
                    else
                    {
                        pos += -fwdJump;
                        fwdCount -= 1;
                        if (pos <= INITIAL_POS)
                        {
                            fwd = true;
                        }
                    }
                    lastTick = (System.DateTime.Now.Ticks);
                }
                canvas.DrawRect(left, pos, right, pos + 1, paintRedLine);
                PostInvalidate();
            }
        }


    }
}
