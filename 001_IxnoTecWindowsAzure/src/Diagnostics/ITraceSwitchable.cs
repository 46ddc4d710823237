/*
 * Exposes the switch name a provider can resolve to a TraceSwitch.
 */
namespace IxnoTec.WindowsAzure.Diagnostics
{
    public interface ITraceSwitchable
    {
        string Switch { get; }
    }
}
