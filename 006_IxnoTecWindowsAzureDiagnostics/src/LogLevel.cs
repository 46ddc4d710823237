namespace IxnoTec.WindowsAzure.Diagnostics
{
   /// <summary>
   /// Undefined is 0, the default. The rest rise with verbosity from Critical 1 to Verbose 5.
   /// </summary>
   public enum LogLevel
   {
      Undefined,
      Critical,
      Error,
      Warning,
      Information,
      Verbose
   }
}
