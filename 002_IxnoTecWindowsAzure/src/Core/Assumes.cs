/*
 * Argument guards that throw at the call site: NotNull throws ArgumentNullException for a null
 * reference, and NotNullOrEmpty throws ArgumentOutOfRangeException with the caller's message for a
 * null or empty string.
 */
using System;
using System.Diagnostics;

namespace IxnoTec.WindowsAzure.Core
{
	public static class Assumes
	{
		[DebuggerStepThrough]
		public static void NotNull<T>(T value, string parameterName) where T : class
		{
			if (value == null) throw new ArgumentNullException(parameterName);
		}

		[DebuggerStepThrough]
		public static void NotNullOrEmpty(string value, string parameterName, string message)
		{
			if (String.IsNullOrEmpty(value))	throw new ArgumentOutOfRangeException(parameterName, message);
		}
	}
}
