/*
 * Implements ITrace by forwarding each call to the static System.Diagnostics.Trace methods, so
 * output reaches whatever listeners Trace has configured. The overloads that take one to four
 * values use the message as a composite format string with {0} to {3} placeholders. The
 * message-only overloads have no arguments to format.
 */
using System.Diagnostics;

namespace IxnoTec.WindowsAzure.Core.Diagnostics
{
	internal class DefaultTrace : ITrace
	{
		public void Information(string message)
		{
			Trace.TraceInformation(message);
		}

		/// <summary>
		/// The argument is boxed into the params array of TraceInformation; for example "Started
		/// {0}" with 3 is written as "Started 3".
		/// </summary>
		public void Information<TArg>(string message, TArg arg)
		{
			Trace.TraceInformation(message, arg);
		}

		public void Information<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2)
		{
			Trace.TraceInformation(message, arg1, arg2);
		}

		public void Information<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3)
		{
			Trace.TraceInformation(message, arg1, arg2, arg3);
		}

		public void Information<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4)
		{
			Trace.TraceInformation(message, arg1, arg2, arg3, arg4);
		} 

		public void Warning(string message)
		{
			Trace.TraceWarning(message);
		}

		public void Warning<TArg>(string message, TArg arg)
		{
			Trace.TraceWarning(message, arg);
		}

		public void Warning<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2)
		{
			Trace.TraceWarning(message, arg1, arg2);
		}

		public void Error(string message)
		{
			Trace.TraceError(message);
		}

		public void Error<TArg1>(string message, TArg1 arg)
		{
			Trace.TraceError(message, arg);
		}

		public void Error<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2)
		{
			Trace.TraceError(message, arg1, arg2); 
		}

		public void Error<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3)
		{
			Trace.TraceError(message, arg1, arg2, arg3);
		}
	}
}
