using System;
using System.Diagnostics;

namespace IxnoTec.WindowsAzure.Diagnostics.Helper
{
    /// <summary>
    /// Hands out tracers that all share one switch provider instance, so every tracer from this
    /// factory reads levels from the same source.
    /// </summary>
    public class BasicWindowsAzureTraceFactory : ITraceFactory
    {
        ITraceSwitchProvider traceSwitchProvider;

        /// <summary>
        /// Levels not otherwise configured fall back to Warning, so by default Info and Verbose
        /// output is suppressed.
        /// </summary>
        public BasicWindowsAzureTraceFactory(TraceLevel defaultTraceLevel = TraceLevel.Warning)
            : this(new WindowsAzureTraceSwitchProvider(defaultTraceLevel))
        {
        }

        internal BasicWindowsAzureTraceFactory(ITraceSwitchProvider traceSwitchProvider)
        {
            if (traceSwitchProvider == null)
            {
                throw new ArgumentNullException("traceExecutor");
            }

            this.traceSwitchProvider = traceSwitchProvider;
        }

        public ITrace Create(Type toLogFor)
        {
            if (toLogFor == null)
            {
                throw new ArgumentNullException("toLogFor");
            }
            return new BasicWindowsAzureTrace(toLogFor, traceSwitchProvider);
        }

        /// <summary>
        /// A null or whitespace switch name is rejected. Only a real name reaches the tracer,
        /// because the name is what the level is looked up by. With no argument the wildcard
        /// switch "*" is taken, so the tracer follows the default level.
        /// </summary>
        public ITrace Create(string @switch = "*")
        {
            if (@switch == null)
            {
                throw new ArgumentNullException("switch");
            }

            if (string.IsNullOrWhiteSpace(@switch))
            {
                throw new ArgumentOutOfRangeException("switch");
            }
            return new BasicWindowsAzureTrace(@switch, traceSwitchProvider);
        }
    }

}
