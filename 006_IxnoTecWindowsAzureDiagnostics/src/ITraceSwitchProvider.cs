/*
 * Returns the TraceSwitch for an object that carries a switch name; disposable.
 */
using System;

namespace IxnoTec.WindowsAzure.Diagnostics
{
   public interface ITraceSwitchProvider : IDisposable
   {
      TraceSwitch GetSwitch(ITraceSwitchable traceSwitchable);
   }
}
