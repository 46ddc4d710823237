using System;

namespace IxnoTec.WindowsAzure.Diagnostics
{
   public static class TraceMessageExtensions
   {
      /// <summary>
      /// Case-sensitive and takes only TraceLevel names or numbers. Anything else throws
      /// ArgumentException.
      /// </summary>
      public static System.Diagnostics.TraceLevel Parse(this string level)
      {
         return (System.Diagnostics.TraceLevel) Enum.Parse(typeof (System.Diagnostics.TraceLevel), level);
      }

      /// <summary>
      /// Takes LogLevel names in any case. Anything else throws ArgumentException.
      /// </summary>
      public static LogLevel ParseLogLevel(this string level)
      {
         return (LogLevel) Enum.Parse(typeof (LogLevel), level, true);
      }
   }
}
