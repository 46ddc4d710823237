using IxnoTec.WindowsAzure.Core.Diagnostics;

namespace IxnoTec.WindowsAzure.ServiceRuntime.Diagnostics
{
	/// <summary>
	/// Implements ITraceErrorArguments by forwarding every error to System.Diagnostics.Trace, so
	/// output goes wherever the configured listeners write.
	/// </summary>
	public class DefaultTraceErrorArguments : ITraceErrorArguments
	{
		/// <summary>
		/// Writes an error message to the trace listeners in the 
		/// collection, using the specified message.
		/// </summary>
		/// <param name="message">The informative message to write.</param>
		public void Error(string message, params object[] args)
		{
			// The message is treated as a format string with args, so literal braces in it must be
			// doubled.
			System.Diagnostics.Trace.TraceError(message, args);
		}
	}
}
