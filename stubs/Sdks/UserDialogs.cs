// Stand-in for Acr.UserDialogs: the dialog configs, the shared instance and a console implementation used until the app sets its own.
using System;
using System.Drawing;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public enum MaskType { None, Clear, Black, Gradient }

    public enum InputType { Default, Email, Number, DecimalNumber, Password, NumericPassword, Phone, Url }

    public enum ToastEvent { Info, Success, Warn, Error }

    public class AlertConfig
    {
        public string Message { get; set; }
        public string Title { get; set; }
        public string OkText { get; set; }
        public Action OnOk { get; set; }
    }

    public class ConfirmConfig
    {
        public string Message { get; set; }
        public string Title { get; set; }
        public string OkText { get; set; }
        public string CancelText { get; set; }
        public Action<bool> OnConfirm { get; set; }
    }

    public class PromptResult
    {
        public bool Ok { get; set; }
        public string Text { get; set; }
    }

    public class PromptConfig
    {
        public string Message { get; set; }
        public string Title { get; set; }
        public string OkText { get; set; }
        public string CancelText { get; set; }
        public string Placeholder { get; set; }
        public InputType InputType { get; set; }
        public Action<PromptResult> OnResult { get; set; }
    }

    public class ToastConfig
    {
        public ToastConfig(ToastEvent toastEvent, string title)
        {
            Event = toastEvent;
            Title = title;
            Duration = TimeSpan.FromSeconds(3);
        }

        public ToastEvent Event { get; private set; }
        public string Title { get; private set; }
        public TimeSpan Duration { get; private set; }
        public Color BackgroundColor { get; set; }

        public ToastConfig SetDuration(TimeSpan duration)
        {
            Duration = duration;
            return this;
        }
    }

    public interface IProgressDialog : IDisposable
    {
        string Title { get; set; }
        bool IsShowing { get; }
        void SetCancel(Action onCancel, string cancelText = null);
        void Show();
        void Hide();
    }

    public interface IUserDialogs
    {
        void Alert(string message, string title = null, string okText = null);
        void Alert(AlertConfig config);
        void Confirm(ConfirmConfig config);
        Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null);
        void Prompt(PromptConfig config);
        void Toast(ToastConfig config);
        IProgressDialog Loading(string title = null, Action onCancel = null, string cancelText = null, bool show = true, MaskType? maskType = null);
        void ShowLoading(string title = null, MaskType? maskType = null);
        void HideLoading();
    }

    public static class UserDialogs
    {
        /// <summary>The app sets its own; until then each dialog is asked on the console.</summary>
        public static IUserDialogs Instance { get; set; } = new ConsoleUserDialogs();
    }

    /// <summary>The shared part of every implementation: the plain and async forms, and one loading dialog.</summary>
    public abstract class AbstractUserDialogs : IUserDialogs
    {
        IProgressDialog _loading;

        public abstract void Alert(AlertConfig config);
        public abstract void Confirm(ConfirmConfig config);
        public abstract void Prompt(PromptConfig config);
        public abstract void Toast(ToastConfig config);
        protected abstract IProgressDialog CreateDialogInstance();

        public virtual void Alert(string message, string title = null, string okText = null)
        {
            Alert(new AlertConfig { Message = message, Title = title, OkText = okText ?? "OK" });
        }

        public virtual Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null)
        {
            var result = new TaskCompletionSource<bool>();
            Confirm(new ConfirmConfig { Message = message, Title = title, OkText = okText ?? "OK", CancelText = cancelText ?? "Cancel", OnConfirm = x => result.TrySetResult(x) });
            return result.Task;
        }

        public virtual IProgressDialog Loading(string title = null, Action onCancel = null, string cancelText = null, bool show = true, MaskType? maskType = null)
        {
            var dialog = CreateDialogInstance();
            dialog.Title = title;
            if (onCancel != null)
                dialog.SetCancel(onCancel, cancelText);
            if (show)
                dialog.Show();
            return dialog;
        }

        public virtual void ShowLoading(string title = null, MaskType? maskType = null)
        {
            if (_loading == null)
                _loading = Loading(title, null, null, false, maskType);
            _loading.Title = title;
            _loading.Show();
        }

        public virtual void HideLoading()
        {
            if (_loading != null)
                _loading.Hide();
        }
    }

    /// <summary>Writes each dialog to standard output and takes its answer from a line of standard input.</summary>
    public class ConsoleUserDialogs : AbstractUserDialogs
    {
        /// <summary>
        /// Unlike the library, whose dialogs return at once and answer later through their
        /// callbacks, each console dialog blocks the calling thread until a line is read, and only
        /// then runs the callback.
        /// </summary>
        static string Ask(string kind, string title, string message, string buttons)
        {
            Console.WriteLine("[" + kind + "] " + (string.IsNullOrEmpty(title) ? "" : title + ": ") + message + " " + buttons);
            return Console.ReadLine();
        }

        public override void Alert(AlertConfig config)
        {
            Ask("alert", config.Title, config.Message, "(" + config.OkText + ")");
            if (config.OnOk != null)
                config.OnOk();
        }

        public override void Confirm(ConfirmConfig config)
        {
            var answer = Ask("confirm", config.Title, config.Message, "(ok: " + config.OkText + " / cancel: " + config.CancelText + ")");
            if (config.OnConfirm != null)
                config.OnConfirm(answer != null && answer.Trim() == "ok");
        }

        public override void Prompt(PromptConfig config)
        {
            var answer = Ask("prompt", config.Title, config.Message, "(a text, or cancel)");
            // The end of input (a null line) gives Ok false and empty text, and a line reading
            // cancel gives Ok false but keeps its text.
            if (config.OnResult != null)
                config.OnResult(new PromptResult { Ok = answer != null && answer.Trim() != "cancel", Text = answer == null ? "" : answer.Trim() });
        }

        public override void Toast(ToastConfig config)
        {
            // Duration and BackgroundColor are ignored here, while the library shows the toast for
            // its Duration.
            Console.WriteLine("[toast] " + config.Title);
        }

        protected override IProgressDialog CreateDialogInstance()
        {
            return new ConsoleProgressDialog();
        }

        class ConsoleProgressDialog : IProgressDialog
        {
            public string Title { get; set; }
            public bool IsShowing { get; private set; }

            /// <summary>
            /// The action and text are dropped, so no cancel is ever offered or run, unlike the
            /// library's progress dialog, which shows a cancel button that calls it.
            /// </summary>
            public void SetCancel(Action onCancel, string cancelText = null)
            {
            }

            public void Show()
            {
                IsShowing = true;
            }

            public void Hide()
            {
                IsShowing = false;
            }

            public void Dispose()
            {
                Hide();
            }
        }
    }
}

namespace Acr.MvvmCross.Plugins.UserDialogs
{
    /// <summary>Registers the shared dialogs instance when the setup loads the plug-in.</summary>
    public class Plugin : Cirrious.CrossCore.Plugins.IMvxPlugin
    {
        public void Load()
        {
            Cirrious.CrossCore.Mvx.RegisterSingleton<Acr.UserDialogs.IUserDialogs>(() => Acr.UserDialogs.UserDialogs.Instance);
        }
    }
}
