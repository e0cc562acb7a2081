using System;

namespace Shared
{
    /// <summary>
    /// The receiving side of the popups, one event for each kind.
    /// </summary>
    public interface IPopupSource
    {
        event EventHandler<PopupEventArgs> PopupReported;
        event EventHandler<PopupEventArgs> PromptReported;
        event EventHandler<PopupEventArgs> ToastReported;
        event EventHandler<PopupEventArgs> ConfirmReported;
    }
}
