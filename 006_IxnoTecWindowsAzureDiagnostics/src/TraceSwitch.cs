namespace IxnoTec.WindowsAzure.Diagnostics
{
   /// <summary>
   /// A named switch and the <see cref="LogLevel"/> it lets through.
   /// </summary>
   public class TraceSwitch
   {
      public TraceSwitch(string displayName, string description, LogLevel level)
      {
         DisplayName = displayName;
         Description = description;
         Level = level;
      }

      public string DisplayName { get; private set; }
      public string Description { get; private set; }
      public LogLevel Level { get; private set; }
   }
}
