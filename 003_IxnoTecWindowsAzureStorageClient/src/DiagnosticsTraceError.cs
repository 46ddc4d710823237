/*
 * Reports errors by forwarding each message to System.Diagnostics tracing at error level.
 */
using System.Diagnostics;

using IxnoTec.WindowsAzure.Core.Diagnostics;

namespace IxnoTec.WindowsAzure.StorageClient
{
    public class DiagnosticsTraceError : ITraceError
    {
        #region ITraceError Members

        public void Error(string message)
        {
            // Output reaches every listener registered in Trace.Listeners.
            Trace.TraceError(message);
        }

        #endregion
    }
}
