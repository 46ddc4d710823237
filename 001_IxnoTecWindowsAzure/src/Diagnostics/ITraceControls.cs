/*
 * Read-only flags reporting whether tracing is off and which levels are enabled.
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
    }
}
