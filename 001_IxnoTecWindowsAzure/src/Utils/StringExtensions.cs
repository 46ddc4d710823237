namespace IxnoTec.WindowsAzure.Utils
{
    using System.Globalization;

    /// <summary>
    /// Extends <see cref="string"/> with composite formatting shortcuts.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Formats with the current culture.
        /// </summary>
        public static string F(this string format, params object[] args)
        {
            return string.Format(CultureInfo.CurrentCulture, format, args);
        }

        /// <summary>
        /// Formats with the invariant culture.
        /// </summary>
        public static string FormatInvariant(this string format, params object[] args)
        {
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }
    }
}
