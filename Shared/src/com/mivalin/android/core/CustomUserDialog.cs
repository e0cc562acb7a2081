/*
 * Replaces the Acr.UserDialogs alert and confirm dialogs with custom inflated layouts shown over
 * the current MvvmCross top activity. Both overrides wrap the inflated view in a Holo Light
 * AlertDialog and put the message into its dialogText view as spannable text. They wire the
 * layout's buttons so that each click dismisses the dialog before running the config's callback.
 */
using System;
using Acr.UserDialogs;
using Android.App;

using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Droid.Views;
using Java.Lang;

namespace com.mivalin.android.core
{
    public class CustomUserDialog : UserDialogsImpl
    {
        /// <summary>
        /// Passes null as the top-activity function; the two overrides below do not use the base's
        /// function and resolve the activity through Mvx instead.
        /// </summary>
        public CustomUserDialog() : base(null)
        {
        }

        public CustomUserDialog(Func<Activity> getTopActivity) : base(getTopActivity)
        {
        }

        public override void Alert(AlertConfig config)
        {
            // The activity is resolved at call time, so the dialog attaches to whichever activity
            // is in front when Alert runs.
            var topActivity = Mvx.Resolve<Cirrious.CrossCore.Droid.Platform.IMvxAndroidCurrentTopActivity>();
            var activity = topActivity.Activity;
            var inflater = activity.LayoutInflater;
            var builder = new AlertDialog.Builder(activity, AlertDialog.ThemeHoloLight);
            var dialogLayout = inflater.Inflate(Resource.Layout.customAlertDialog, null);
            builder.SetView(dialogLayout);
            var dialog = builder.Create();
            var text = (TextView) dialogLayout.FindViewById(Resource.Id.dialogText);
            text.SetText(config.Message, TextView.BufferType.Spannable);
            // The OK button keeps the label from the layout; config.OkText is applied only in
            // Confirm.
            var ok = (Button) dialogLayout.FindViewById(Resource.Id.okBtn);
            // OK dismisses, then calls the config's OK callback.
            ok.Click += (sender, args) => { dialog.Dismiss(); if (config.OnOk != null) config.OnOk(); };
            dialog.Show();
        }

        public override void Confirm(ConfirmConfig config)
        {
            var topActivity = Mvx.Resolve<Cirrious.CrossCore.Droid.Platform.IMvxAndroidCurrentTopActivity>();
            var activity = topActivity.Activity;
            var inflater = activity.LayoutInflater;
            var builder = new AlertDialog.Builder(activity, AlertDialog.ThemeHoloLight);
            var dialogLayout = inflater.Inflate(Resource.Layout.customConfirmDialog, null);
            builder.SetView(dialogLayout);
            var dialog = builder.Create();
            var text = (TextView) dialogLayout.FindViewById(Resource.Id.dialogText);
            text.SetText(config.Message, TextView.BufferType.Spannable);
            var ok = (Button) dialogLayout.FindViewById(Resource.Id.okBtn);
            // OnConfirm is invoked without a null check, so a ConfirmConfig passed here must set
            // it.
            ok.Text = config.OkText;
            // Each button dismisses the dialog, then reports true or false through OnConfirm.
            ok.Click += (sender, args) => { dialog.Dismiss(); config.OnConfirm.Invoke(true); };
            var cancel = (Button) dialogLayout.FindViewById(Resource.Id.cancelBtn);
            cancel.Text = config.CancelText;
            cancel.Click += (sender, args) => { dialog.Dismiss(); config.OnConfirm.Invoke(false); };

            dialog.Show();
        }
    }
}
