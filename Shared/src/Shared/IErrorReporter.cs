/*
 * Receives error texts to report, one string per call.
 */
namespace Shared
{
    public interface IErrorReporter
    {
        void ReportError(string error);
    }
}
