/*
 * Popup requests from view models pass through an event relay to real dialogs.
 * PopupApplicationObject serves as ISmartPopup: each Displayer packs its arguments into
 * PopupEventArgs and raises the matching event on the main thread. SmartPopup resolves
 * IPopupSource from Mvx when it is built and subscribes to all four events, turning each one into
 * an alert, prompt, toast or confirm through Acr.UserDialogs. A SmartPopup can only be created
 * once IPopupSource is registered. Until some subscriber exists, requests are dropped without
 * queuing.
 */
using System;
using System.Drawing;
using Acr.UserDialogs;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Splat;

namespace Shared
{
    public class PopupApplicationObject : MvxMainThreadDispatchingObject, ISmartPopup, IPopupSource
    {
        public void PopupDisplayer(string text, BaseViewModel viewModel)
        {
            // With no subscriber the request is discarded, and nothing is queued for later.
            if (PopupReported == null)
            {
                return;
            }

            // The null-conditional call checks again on the main thread, since handlers may have
            // been removed after the check above.
            InvokeOnMainThread(
                () => PopupReported?.Invoke(this, new PopupEventArgs(text, viewModel)));
        }

        public void PromptDisplayer(Action<PromptResult> action, string message)
        {
            if (PromptReported == null)
            {
                return;
            }

            InvokeOnMainThread(
                () => PromptReported?.Invoke(this, new PopupEventArgs(action, message)));
        }

        public void ToastDisplayer(IBitmap icon)
        {
            if (ToastReported == null)
            {
                return;
            }

            InvokeOnMainThread(
                () => ToastReported?.Invoke(this, new PopupEventArgs(icon)));
        }

        public void ConfirmDisplayer(Action<bool> action, string message, string okText = null, string cancelText = null)
        {
            if (ConfirmReported == null)
            {
                return;
            }

            InvokeOnMainThread(
                () => ConfirmReported?.Invoke(this, new PopupEventArgs(action, message, okText, cancelText)));
        }

        public event EventHandler<PopupEventArgs> PopupReported;

        public event EventHandler<PopupEventArgs> PromptReported;

        public event EventHandler<PopupEventArgs> ToastReported;

        public event EventHandler<PopupEventArgs> ConfirmReported;
    }


    public class SmartPopup
    {
         /// <summary>
         /// Show, Confirm and Toast fall back to UserDialogs.Instance when userDialog is null,
         /// while Prompt always uses UserDialogs.Instance.
         /// </summary>
         public SmartPopup(IUserDialogs userDialog)
        {
            // Wire up platform-specific popping implementation.
            var popupSource = Mvx.Resolve<IPopupSource>();
#pragma warning disable 618
            //When a popup message is requested
            popupSource.PopupReported += (sender, args) => Show(args.Message, args.ViewModel, userDialog);
            //When a prompt is requested
            popupSource.PromptReported += (sender, args) => Prompt(args.Action, args.Message);
            //When toast is called
            popupSource.ToastReported += (sender, args) => Toast(userDialog);
            //When confirm is called
            popupSource.ConfirmReported += (sender, args) => Confirm(args.ConfirmAction, args.Message,
                args.OkText, args.CancelText, userDialog);
#pragma warning restore 618
        }

        /// <summary>
        /// Passing null makes the handlers use the shared UserDialogs.Instance.
        /// </summary>
        public SmartPopup() : this(null) {}

        private void Show(string message, BaseViewModel viewModel, IUserDialogs userDialog)
        {
            if (viewModel != null)
            {
                viewModel.IsLoading = true;
            }

            if (userDialog == null)
            {
                userDialog = Acr.UserDialogs.UserDialogs.Instance;
            }
            // OnOk clears the view model's IsLoading flag when the user dismisses the alert.
            userDialog.Alert(new AlertConfig()
            {
                Message = message,
                OnOk = () =>
                {
                    if (viewModel != null)
                    {
                        viewModel.IsLoading = false;
                    }
                }
            });
            if (viewModel != null)
            {
                viewModel.IsLoading = false;
            }
            return;
        }

        private bool Prompt(Action<PromptResult> action, string message)
        {
            IUserDialogs userDialog = UserDialogs.Instance;
            // The input is a numeric password, and the user's result is passed straight to the
            // caller's action.
            userDialog.Prompt(new PromptConfig
            {
                InputType = Acr.UserDialogs.InputType.NumericPassword,
                Message = message,
                OnResult = action
            });
            return true;
        }

        private bool Confirm(Action<bool> action, string message, string okText, string cancelText, IUserDialogs userDialog)
        {
            if (userDialog == null)
            {
                userDialog = Acr.UserDialogs.UserDialogs.Instance;
            }
            var config = new ConfirmConfig
            {
                Message = message,
                OnConfirm = action
            };
            // A null or empty label keeps the library's default button text.
            if (!String.IsNullOrEmpty(okText))
            {
                config.OkText = okText;
            }
            if (!String.IsNullOrEmpty(cancelText))
            {
                config.CancelText = cancelText;
            }
            userDialog.Confirm(config);

            return true;
        }

        private void Toast(IUserDialogs userDialog)
        {
            if (userDialog == null)
            {
                userDialog = Acr.UserDialogs.UserDialogs.Instance;
            }

            userDialog = UserDialogs.Instance;
            // The toast shows a fixed success text for seven seconds, and FromArgb with three
            // values gives an opaque colour.
            var config = new ToastConfig(ToastEvent.Success, "Toasting...");
            config.SetDuration(TimeSpan.FromSeconds(7));
            config.BackgroundColor = Color.FromArgb(12, 131, 193);
            userDialog.Toast(config);
        }
    }
}
