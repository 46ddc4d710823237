namespace IxnoTec.WindowsAzure.Diagnostics
{
   /// <summary>
   /// Undefined is 0, the default. The rest rise with verbosity from Critical 1 to Verbose 5; Off sorts
   /// below them all.
   /// </summary>
   public enum LogLevel
   {
      Off = -1,
      Undefined,
      Critical,
      Error,
      Warning,
      Information,
      Verbose
   }
}
