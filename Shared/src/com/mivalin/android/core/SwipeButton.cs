/*
 * Implements a slide-to-pay control: a RelativeLayout holding an image that the user drags from
 * the left edge to the right edge. The layout's touch listener moves the public slidingButton
 * image with the finger and turns it red near the end. On release near the right edge, it snaps
 * the image there and tries to pay through whichever payment screen is the current top activity.
 * The listener and the layout share slidingButton and initialX, and each listener starts a payment
 * at most once.
 */
using Cirrious.CrossCore;
using Android.Annotation;
using Android.Content;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Button = Android.Widget.Button;
using IAttributeSet = Android.Util.IAttributeSet;
using View = Android.Views.View;
using ViewGroup = Android.Views.ViewGroup;

namespace com.mivalin.android.core
{
    public class SwipeButton : RelativeLayout
    {
        public ImageView slidingButton;
        public float initialX = -1;


        public SwipeButton(Context context) : base(context)
        {
            init(context, null);
        }

        public SwipeButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            init(context, attrs);
        }

        public SwipeButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            init(context, attrs, defStyleAttr);
        }


        [TargetApi(Value = 21)]
        public SwipeButton(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs,
            defStyleAttr, defStyleRes)
        {
            init(context, attrs, defStyleAttr, defStyleRes);
        }

        /// <summary>
        /// All constructors end here. The empty container layout is added first and the image
        /// second, both left-aligned and vertically centred, and the listener is set on the whole
        /// control.
        /// </summary>
        private void init(Context context, IAttributeSet attrs, int defStyleAttr = -1, int defStyleRes = -1)
        {
            var layout = new RelativeLayout(context);
            var containerParams = new LayoutParams(ViewGroup.LayoutParams.MatchParent,
                ViewGroup.LayoutParams.WrapContent);
            containerParams.AddRule(LayoutRules.CenterVertical);
            containerParams.AddRule(LayoutRules.AlignParentLeft);
            AddView(layout, containerParams);

            var slide = new ImageView(context);
            slide.SetImageResource(Resource.Drawable.pay_btn_white);
            slidingButton = slide;

            var lp = new LayoutParams(ViewGroup.LayoutParams.WrapContent,
                ViewGroup.LayoutParams.WrapContent);
            lp.AddRule(LayoutRules.AlignParentLeft);
            lp.AddRule(LayoutRules.CenterVertical);
            AddView(slide, lp);
            var arrows = ContextCompat.GetDrawable(context, Resource.Drawable.Line);
            SetOnTouchListener(new OnTouchListener(this));
        }
    }

    public class OnTouchListener : Java.Lang.Object, View.IOnTouchListener
    {
        private SwipeButton swipeButton;

        private bool isPayment;
        private bool payed;

        public OnTouchListener(SwipeButton button)
        {
            swipeButton = button;
        }

        public bool OnTouch(View v, MotionEvent e)
        {
            switch (e.Action)
            {
                //when the user's finger touches the screen
                case MotionEventActions.Down:
                    // Returning true for Down is what makes Android deliver the following Move and
                    // Up events to this listener.
                    return true;
                case MotionEventActions.Move:

                    moveAction(e);
                    return true;
                case MotionEventActions.Up:
                    // Pays only when the finger lifts within half a button width of the right edge
                    // while the button's centre is still left of that edge. With a 1000 px control
                    // and a 200 px button, that means finger x above 900 and button x below 900.
                    if (e.GetX() + swipeButton.slidingButton.Width / 2 > v.Width &&
                        swipeButton.slidingButton.GetX() + swipeButton.slidingButton.Width / 2 < v.Width)
                    {
                        swipeButton.slidingButton.SetX(v.Width - swipeButton.slidingButton.Width);
                        Pay();
                    }
                    else if (!isPayment)
                    {
                        // Any other release before payment returns the button to the start; once
                        // isPayment is set, a release leaves it where it is.
                        swipeButton.slidingButton.SetX(0);
                        swipeButton.slidingButton.SetImageResource(Resource.Drawable.pay_btn_white);
                    }
                    return true;
                default:
                    return false;
            }
        }


        private void moveAction(MotionEvent e)
        {
            // The first Move records the button's resting X; -1 means "not yet recorded".
            if (swipeButton.initialX == -1)
            {
                swipeButton.initialX = swipeButton.slidingButton.GetX();
            }

            // The button follows with its centre under the finger while its right edge stays
            // inside the control. From initialX 0, a 200 px button in a 1000 px control follows
            // fingers between 100 and 900, placing it from 0 to 800.
            if (e.GetX() > swipeButton.initialX + swipeButton.slidingButton.Width / 2 &&
                e.GetX() + swipeButton.slidingButton.Width / 2 < swipeButton.Width)
            {
                swipeButton.slidingButton.SetX(e.GetX() - swipeButton.slidingButton.Width / 2);
            }

            // Turns red once the right edge passes 85% of the width, which is button x above 650
            // in that example.
            if (swipeButton.slidingButton.GetX() + swipeButton.slidingButton.Width >
                swipeButton.Width * 0.85)
            {
                swipeButton.slidingButton.SetImageResource(Resource.Drawable.pay_btn_red);
            }
            // Dragging the finger back within half a button width of the left edge resets the
            // button.
            if (e.GetX() < swipeButton.slidingButton.Width / 2 && swipeButton.slidingButton.GetX() > 0)
            {
                RestartButton();
            }
        }

        private void Pay()
        {
            var topActivity = Mvx.Resolve<Cirrious.CrossCore.Droid.Platform.IMvxAndroidCurrentTopActivity>().Activity;
            if (topActivity is UserDetailsView) //pay with card
            {
                var activity = (UserDetailsView) topActivity;
                var valid = activity.validateInput();
                // Payment starts once per listener: payed blocks repeats, and invalid input before
                // payment returns the button to the start.
                if (!payed & valid)
                {
                    isPayment = true;
                    activity.payTransaction();
                    payed = true;
                }
                else if (!payed)
                {
                    RestartButton();
                }
            }
            else if (topActivity is Views.SavedPaymentUserView) //pay with saved card
            {
                var activity = (Views.SavedPaymentUserView) topActivity;

                if (!payed)
                {
                    isPayment = true;
                    activity.ViewModel.payTransaction();
                    payed = true;
                }
            }
        }

        private void RestartButton()
        {
            swipeButton.slidingButton.SetX(0);
            swipeButton.slidingButton.SetImageResource(Resource.Drawable.pay_btn_white);
        }
    }
}
