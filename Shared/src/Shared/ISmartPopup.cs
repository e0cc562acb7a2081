using System;
using Acr.UserDialogs;

namespace Shared
{
    /// <summary>
    /// The sending side of the popups: a message for a view model, or a prompt whose answer goes
    /// to the action.
    /// </summary>
    public interface ISmartPopup
    {
        void PopupDisplayer(string text, BaseViewModel viewModel);
        void PromptDisplayer(Action<PromptResult> action, string message);
    }
}
