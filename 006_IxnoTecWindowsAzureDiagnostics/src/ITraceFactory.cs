/*
 * Builds traces, matching TraceBase's two constructors: one takes a type, whose full name becomes
 * the switch, and the other takes an explicit switch string.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace IxnoTec.WindowsAzure.Diagnostics
{
   public interface ITraceFactory
   {
      ITrace Create(Type toLogFor);
      ITrace Create();

      [SuppressMessage("Microsoft.Naming",
         "CA1716:IdentifiersShouldNotMatchKeywords",
         MessageId = "switch",
         Justification = "The proper name for this parameter is 'switch'.")]
      ITrace Create(string @switch);
   }
}
