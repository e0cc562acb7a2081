/*
 * Reports and publishes errors in one object. ReportError raises ErrorReported with the message on
 * the main thread, and returns at once when nothing is subscribed.
 */
using Cirrious.CrossCore.Core;
using System;

namespace Shared
{
    public class ErrorApplicationObject : MvxMainThreadDispatchingObject, IErrorReporter, IErrorSource
    {
        public void ReportError(string error)
        {
            if (ErrorReported == null)
                return;

            InvokeOnMainThread(() =>
            {
                // The handler is read again inside the dispatched action, because subscribers can
                // change between the first check and the main-thread run.
                var handler = ErrorReported;
                if (handler != null)
                    handler(this, new ErrorEventArgs(error));
            });
        }

        public event EventHandler<ErrorEventArgs> ErrorReported;
    }
}
