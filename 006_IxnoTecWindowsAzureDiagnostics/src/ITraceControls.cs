/*
 * Per-level on/off flags for a trace; TraceBase asks its switch provider for each, except
 * Critical, which is always true.
 */
namespace IxnoTec.WindowsAzure.Diagnostics
{
   public interface ITraceControls
   {
      bool Disabled { get; }
      bool VerboseEnabled { get; }
      bool InformationEnabled { get; }
      bool WarningEnabled { get; }
      bool ErrorEnabled { get; }
      bool CriticalEnabled { get; }
   }
}
