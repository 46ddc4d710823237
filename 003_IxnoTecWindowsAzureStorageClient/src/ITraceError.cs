/*
 * Declares a one-method contract for reporting error messages, so callers can swap the reporting
 * target.
 */
namespace IxnoTec.WindowsAzure.StorageClient
{
    public interface ITraceError
    {
        void Error(string message);
    }
}
