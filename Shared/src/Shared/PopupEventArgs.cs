using System;
using Acr.UserDialogs;

#if WINDOWS_PHONE
using Cirrious.CrossCore.WindowsPhone.Views;
#else
#endif
using Splat;

namespace Shared
{
	public class PopupEventArgs : EventArgs
	{
		public string Message { get; private set; }
		public Action<PromptResult> Action { get; private set; }
		public BaseViewModel ViewModel { get; set; }
		public int Layout { get; private set; }
		public int xOffset { get; private set; }
		public int yOffset { get; private set; }
		public IBitmap Icon { get; private set; }
		public Action<bool> ConfirmAction { get; private set; }
		public string OkText { get; private set; }
		public string CancelText { get; private set; }

		public PopupEventArgs(string text): this(text, (BaseViewModel)null)
		{

		}

		public PopupEventArgs(string text, BaseViewModel viewModel)
		{
			Message = text;
			ViewModel = viewModel;
		}

		public PopupEventArgs(Action<PromptResult> action, string text)
		{
			Action = action;
			Message = text;
		}

		public PopupEventArgs(Action<bool> action, string text, string okText = null, string noText = null)
		{
			ConfirmAction = action;
			Message = text;
			OkText = okText;
			CancelText = noText;
		}

		public PopupEventArgs(IBitmap icon)
		{
			Icon = icon;
		}
	}
}
