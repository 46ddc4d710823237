/*
 * Creates tracers keyed either by a type or by a switch name.
 */
using System;

namespace IxnoTec.WindowsAzure.Diagnostics
{
    public interface ITraceFactory
    {
        ITrace Create(Type toLogFor);

        ITrace Create(string @switch = "*");
    }
}
