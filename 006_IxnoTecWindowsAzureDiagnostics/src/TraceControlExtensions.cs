/*
 * Turns a traceable object into yes-or-no level checks. Each check asks the provider for that
 * object's switch on every call and compares the switch's level with one LogLevel, so a switch the
 * provider changes between calls is seen at once.
 */
namespace IxnoTec.WindowsAzure.Diagnostics
{
   /// <summary>
   /// Answers the per-level checks from the switch the provider resolves. A level is enabled when
   /// the switch's level is at least that level.
   /// </summary>
   public static class TraceControlExtensions
   {
      public static bool Disabled(this ITraceSwitchProvider traceSwitchProvider, ITraceSwitchable traceSwitchable)
      {
         // Only this check tests for equality rather than ordering, so it is true for exactly one
         // level, Off.
         return traceSwitchProvider.GetSwitch(traceSwitchable).Level == LogLevel.Off;
      }

      public static bool VerboseEnabled(this ITraceSwitchProvider traceSwitchProvider, ITraceSwitchable traceSwitchable)
      {
         // The >= comparisons depend on the order in which LogLevel declares its values. For
         // example, a switch at Warning passes WarningEnabled because Warning >= Warning, while
         // the other checks pass or fail by where their level sits relative to Warning.
         return traceSwitchProvider.GetSwitch(traceSwitchable).Level >= LogLevel.Verbose;
      }

      public static bool InformationEnabled(this ITraceSwitchProvider traceSwitchProvider, ITraceSwitchable traceSwitchable)
      {
         return traceSwitchProvider.GetSwitch(traceSwitchable).Level >= LogLevel.Information;
      }

      public static bool WarningEnabled(this ITraceSwitchProvider traceSwitchProvider, ITraceSwitchable traceSwitchable)
      {
         return traceSwitchProvider.GetSwitch(traceSwitchable).Level >= LogLevel.Warning;
      }

      public static bool ErrorEnabled(this ITraceSwitchProvider traceSwitchProvider, ITraceSwitchable traceSwitchable)
      {
         return traceSwitchProvider.GetSwitch(traceSwitchable).Level >= LogLevel.Error;
      }
   }
}
