/*
 * Event data carrying one error message, fixed at construction and read-only for handlers.
 */
using System;

namespace Shared
{
    public class ErrorEventArgs : EventArgs
    {
        public String Message
        {
            get;
            private set;
        }

        /// <summary>
        /// Stores the message as given; null is accepted.
        /// </summary>
        public ErrorEventArgs(String message)
        {
            Message = message;
        }
    }
}
