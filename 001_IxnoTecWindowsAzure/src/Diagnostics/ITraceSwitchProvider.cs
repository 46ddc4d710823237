/*
 * Resolves the TraceSwitch for a switchable tracer, and is itself disposable.
 */
using System;
using System.Diagnostics;

namespace IxnoTec.WindowsAzure.Diagnostics
{
    public interface ITraceSwitchProvider : IDisposable
    {
        TraceSwitch GetSwitch(ITraceSwitchable traceSwitchable);
    }
}
