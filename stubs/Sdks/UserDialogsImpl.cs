// Stand-in for Acr.UserDialogs on Android: each dialog is an AlertDialog on the top activity, answered on the device with ok, cancel or answer.
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;

namespace Acr.UserDialogs
{
    /// <summary>
    /// Shows each dialog on the UI thread of the top activity (the given one, else the device's), and calls the
    /// config's callback once the dialog is answered. The dialogs are not cancelable: only their buttons close them.
    /// </summary>
    public class UserDialogsImpl : AbstractUserDialogs
    {
        readonly Func<Activity> getTopActivity;

        public UserDialogsImpl(Func<Activity> getTopActivity)
        {
            this.getTopActivity = getTopActivity ?? (() => Phone.Top);
        }

        /// <summary>The activity the next dialog is shown on.</summary>
        Activity TopActivity
        {
            get { return getTopActivity() ?? Phone.Top; }
        }

        /// <summary>Runs show on the UI thread with the top activity (looked up again there when there is none yet).</summary>
        void Present(Action<Activity> show)
        {
            var activity = TopActivity;
            if (activity != null)
            {
                activity.RunOnUiThread(() => show(activity));
                return;
            }
            Phone.Post(() =>
            {
                var a = TopActivity;
                if (a == null)
                    Phone.Log("W/UserDialogs: no activity to show the dialog on");
                else
                    show(a);
            });
        }

        static AlertDialog.Builder Builder(Activity activity, string title, string message)
        {
            var builder = new AlertDialog.Builder(activity).SetCancelable(false);
            if (!string.IsNullOrEmpty(title))
                builder.SetTitle(title);
            if (!string.IsNullOrEmpty(message))
                builder.SetMessage(message);
            return builder;
        }

        public override void Alert(AlertConfig config)
        {
            Present(activity => Builder(activity, config.Title, config.Message)
                .SetPositiveButton(config.OkText ?? "OK", (s, e) => { if (config.OnOk != null) config.OnOk(); })
                .Show());
        }

        public override void Confirm(ConfirmConfig config)
        {
            Action<bool> answer = ok => { if (config.OnConfirm != null) config.OnConfirm(ok); };
            Present(activity => Builder(activity, config.Title, config.Message)
                .SetPositiveButton(config.OkText ?? "OK", (s, e) => answer(true))
                .SetNegativeButton(config.CancelText ?? "Cancel", (s, e) => answer(false))
                .Show());
        }

        public override void Prompt(PromptConfig config)
        {
            Present(activity =>
            {
                var input = new EditText(activity)
                {
                    Id = Android.Runtime.ResourceIdManager.GetOrCreateId("id", "input"),
                    Hint = config.Placeholder,
                    InputType = InputTypeOf(config.InputType)
                };
                Action<bool> answer = ok => { if (config.OnResult != null) config.OnResult(new PromptResult { Ok = ok, Text = input.Text }); };
                Builder(activity, config.Title, config.Message)
                    .SetView(input)
                    .SetPositiveButton(config.OkText ?? "OK", (s, e) => answer(true))
                    .SetNegativeButton(config.CancelText ?? "Cancel", (s, e) => answer(false))
                    .Show();
            });
        }

        static InputTypes InputTypeOf(InputType type)
        {
            switch (type)
            {
                case InputType.Number:
                case InputType.DecimalNumber: return InputTypes.ClassNumber;
                case InputType.NumericPassword: return InputTypes.ClassNumber | InputTypes.NumberVariationPassword;
                case InputType.Password: return InputTypes.ClassText | InputTypes.TextVariationPassword;
                case InputType.Phone: return InputTypes.ClassPhone;
                default: return InputTypes.ClassText;
            }
        }

        public override void Toast(ToastConfig config)
        {
            var length = config.Duration.TotalMilliseconds > 2000 ? ToastLength.Long : ToastLength.Short;
            Present(activity => Android.Widget.Toast.MakeText(activity, config.Title, length).Show());
        }

        protected override IProgressDialog CreateDialogInstance()
        {
            return new ProgressDialog(this);
        }

        /// <summary>
        /// The loading indicator: a window without buttons, not cancelable, so the back key does nothing while it is
        /// on top. It takes no answer itself: ok, cancel and answer go on to the dialog under it, except that
        /// cancel presses its cancel button when SetCancel gave it one.
        /// </summary>
        class ProgressDialog : IProgressDialog
        {
            readonly UserDialogsImpl owner;
            LoadingWindow window;
            string title, cancelText;
            Action onCancel;
            volatile bool showing;

            public ProgressDialog(UserDialogsImpl owner) { this.owner = owner; }

            public string Title { get { return title; } set { title = value; Sync(); } }
            public bool IsShowing { get { return showing; } }
            public void SetCancel(Action onCancel, string cancelText = null) { this.onCancel = onCancel; this.cancelText = cancelText; Sync(); }
            public void Show() { showing = true; Sync(); }
            public void Hide() { showing = false; Sync(); }
            public void Dispose() { Hide(); }

            /// <summary>Brings the window to the wanted state on the UI thread, whatever order the calls arrive in.</summary>
            void Sync()
            {
                owner.Present(activity =>
                {
                    if (showing && (window == null || window.Context != activity))
                    {
                        if (window != null) window.Dismiss();
                        window = new LoadingWindow(activity, this);
                    }
                    if (window == null) return;
                    window.Update(title, onCancel == null ? null : cancelText ?? "Cancel");
                    if (showing) window.Show(); else window.Dismiss();
                });
            }

            internal void Cancelled()
            {
                showing = false;
                var cancel = onCancel;
                if (cancel != null) cancel();
            }
        }

        class LoadingWindow : Dialog
        {
            readonly ProgressDialog owner;
            readonly LinearLayout root;
            Button cancel;

            public LoadingWindow(Activity activity, ProgressDialog owner) : base(activity)
            {
                this.owner = owner;
                SetCancelable(false);
                root = new LinearLayout(activity) { Orientation = Orientation.Vertical };
                SetContentView(root);
            }

            /// <summary>The wheel, then the title and a cancel button when there are any.</summary>
            public void Update(string title, string cancelText)
            {
                root.RemoveAllViews();
                root.AddView(new ProgressBar(Context) { Id = Android.Runtime.ResourceIdManager.GetOrCreateId("id", "loading") });
                if (!string.IsNullOrEmpty(title))
                    root.AddView(new TextView(Context) { Id = Android.Runtime.ResourceIdManager.GetOrCreateId("id", "loadingText"), Text = title });
                cancel = null;
                if (cancelText != null)
                {
                    root.AddView(cancel = new Button(Context) { Id = Android.Runtime.ResourceIdManager.GetOrCreateId("id", "cancel"), Text = cancelText });
                    cancel.Click += (s, e) => { Dismiss(); owner.Cancelled(); };
                }
            }

            /// <summary>The dialog under this one, if any.</summary>
            static Dialog Below() { return Phone.Windows.Reverse().OfType<Dialog>().FirstOrDefault(d => !(d is LoadingWindow)); }

            public override bool PressOk() { var d = Below(); return d != null && d.PressOk(); }

            public override bool PressCancel()
            {
                if (cancel != null)
                    return cancel.PerformClick();
                var d = Below();
                return d != null && d.PressCancel();
            }

            public override bool Answer(string text) { var d = Below(); return d != null && d.Answer(text); }
        }

        /// <summary>The spinning wheel: a view with nothing to show.</summary>
        class ProgressBar : View
        {
            public ProgressBar(Context context) : base(context) { }
        }
    }
}
