/*
 * Argument guards that throw at entry: a null reference gives ArgumentNullException, and a null or
 * empty string gives ArgumentOutOfRangeException carrying the caller's message.
 */
namespace IxnoTec.WindowsAzure
{
    using System;
    using System.Diagnostics;

    public static class Assumes
    {
        [DebuggerStepThrough]
        public static void NotNull<T>(T value, string paramName)
            where T : class
        {
            if (value == null) throw new ArgumentNullException(paramName);
        }

        [DebuggerStepThrough]
        public static void NotNullOrEmpty(string value, string paramName, string message)
        {
            // An empty string is rejected as out of range, the same as null.
            if (string.IsNullOrEmpty(value)) throw new ArgumentOutOfRangeException(paramName, message);
        }
    }
}
