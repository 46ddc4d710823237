/*
 * Implements the error contract by passing each message to the System.Diagnostics trace listeners
 * as an error.
 */
using System.Diagnostics;

namespace IxnoTec.WindowsAzure.StorageClient
{
    class TraceError : ITraceError
    {
        public void Error(string message)
        {
            Trace.TraceError(message);
        }
    }
}
