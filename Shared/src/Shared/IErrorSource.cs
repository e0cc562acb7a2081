/*
 * Raises ErrorReported with ErrorEventArgs for each error passed on.
 */
using System;

namespace Shared
{
    public interface IErrorSource
    {
        event EventHandler<ErrorEventArgs> ErrorReported;
    }
}
