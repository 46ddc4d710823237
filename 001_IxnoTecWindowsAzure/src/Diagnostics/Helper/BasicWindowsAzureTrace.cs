/*
 * Routes messages to the static System.Diagnostics.Trace methods, but only after asking the switch
 * provider whether the needed level is enabled for this tracer. Fail and TraceError depend on the
 * error level, TraceInformation on information, TraceWarning on warning, and every Write and
 * WriteLine overload on verbose, whatever category or condition is passed. The main message or
 * format string goes through the base SwitchFormat before it is written. The level-named methods
 * also pass it the matching TraceLevel, while Fail, Write and WriteLine use the overload without
 * one. When the level is off, nothing is formatted or written.
 */
using System;
using System.Diagnostics;

namespace IxnoTec.WindowsAzure.Diagnostics.Helper
{
    public class BasicWindowsAzureTrace : TraceBase
    {
        /// <summary>
        /// Identifies the tracer by a type. The provider is kept by the base class, and the level
        /// checks below read it as traceSwitchProvider.
        /// </summary>
        public BasicWindowsAzureTrace(Type toLogFor, ITraceSwitchProvider traceSwitchProvider)
            : base(toLogFor, traceSwitchProvider)
        {
        }

        public BasicWindowsAzureTrace(string @switch, ITraceSwitchProvider traceSwitchProvider)
            : base(@switch, traceSwitchProvider)
        {
        }

        public void Fail(string message)
        {
            if (traceSwitchProvider.ErrorEnabled(this)) Trace.Fail(SwitchFormat(message));
        }

        /// <summary>
        /// Only message goes through SwitchFormat; detailMessage reaches Trace.Fail unchanged.
        /// </summary>
        public void Fail(string message, string detailMessage)
        {
            if (traceSwitchProvider.ErrorEnabled(this)) Trace.Fail(SwitchFormat(message), detailMessage);
        }

        public void TraceInformation(string message)
        {
            if (traceSwitchProvider.InformationEnabled(this)) Trace.TraceInformation(SwitchFormat(TraceLevel.Info, message));
        }

        public void TraceInformation(string format, params object[] args)
        {
            // Only the format string goes through SwitchFormat. Trace's own formatting fills in
            // args afterwards, so the formatted string must still hold placeholders matching args.
            if (traceSwitchProvider.InformationEnabled(this)) Trace.TraceInformation(SwitchFormat(TraceLevel.Info, format), args);
        }
        
        public void TraceWarning(string message)
        {
            if (traceSwitchProvider.WarningEnabled(this)) Trace.TraceWarning(SwitchFormat(TraceLevel.Warning, message));
        }
        
        public void TraceWarning(string format, params object[] args)
        {
            if (traceSwitchProvider.WarningEnabled(this)) Trace.TraceWarning(SwitchFormat(TraceLevel.Warning, format), args);
        }

        public void TraceError(string message)
        {
            if (traceSwitchProvider.ErrorEnabled(this)) Trace.TraceError(SwitchFormat(TraceLevel.Error, message));
        }
        
        public void TraceError(string format, params object[] args)
        {
            if (traceSwitchProvider.ErrorEnabled(this)) Trace.TraceError(SwitchFormat(TraceLevel.Error, format), args);
        }
        
        /// <summary>
        /// value.ToString() runs only when verbose is enabled, so a null value throws only in that
        /// case.
        /// </summary>
        public void Write(object value)
        {
            if (traceSwitchProvider.VerboseEnabled(this)) Trace.Write(SwitchFormat(value.ToString()));
        }

        public void Write(string message)
        {
            if (traceSwitchProvider.VerboseEnabled(this)) Trace.Write(SwitchFormat(message));
        }
        
        /// <summary>
        /// category is passed through untouched and plays no part in the verbose check.
        /// </summary>
        public void Write(object value, string category)
        {
            if (traceSwitchProvider.VerboseEnabled(this)) Trace.Write(SwitchFormat(value.ToString()), category);
        }

        public void Write(string message, string category)
        {
            if (traceSwitchProvider.VerboseEnabled(this)) Trace.Write(SwitchFormat(message), category);
        }

        /// <summary>
        /// The verbose check comes first and the condition second. Arguments are evaluated before
        /// Trace.WriteIf runs, so SwitchFormat and ToString on value still run when verbose is on
        /// but condition is false.
        /// </summary>
        public void WriteIf(bool condition, object value)
        {
            if (traceSwitchProvider.VerboseEnabled(this)) Trace.WriteIf(condition, SwitchFormat(value.ToString()));
        }

        public void WriteIf(bool condition, string message)
        {
            if (traceSwitchProvider.VerboseEnabled(this)) Trace.WriteIf(condition, SwitchFormat(message));
        }

        public void WriteIf(bool condition, object value, string category)
        {
            if (traceSwitchProvider.VerboseEnabled(this)) Trace.WriteIf(condition, SwitchFormat(value.ToString()), category);
        }

        public void WriteIf(bool condition, string message, string category)
        {
            if (traceSwitchProvider.VerboseEnabled(this)) Trace.WriteIf(condition, SwitchFormat(message), category);
        }

        public void WriteLine(object value)
        {
            if (traceSwitchProvider.VerboseEnabled(this)) Trace.WriteLine(SwitchFormat(value.ToString()));
        }

        public void WriteLine(string message)
        {
            if (traceSwitchProvider.VerboseEnabled(this)) Trace.WriteLine(SwitchFormat(message));
        }

        public void WriteLine(object value, string category)
        {
            if (traceSwitchProvider.VerboseEnabled(this)) Trace.WriteLine(SwitchFormat(value.ToString()), category);
        }

        public void WriteLine(string message, string category)
        {
            if (traceSwitchProvider.VerboseEnabled(this)) Trace.WriteLine(SwitchFormat(message), category);
        }

        public void WriteLineIf(bool condition, object value)
        {
            if (traceSwitchProvider.VerboseEnabled(this)) Trace.WriteLineIf(condition, SwitchFormat(value.ToString()));
        }

        public void WriteLineIf(bool condition, string message)
        {
            if (traceSwitchProvider.VerboseEnabled(this)) Trace.WriteLineIf(condition, SwitchFormat(message));
        }

        public void WriteLineIf(bool condition, object value, string category)
        {
            if (traceSwitchProvider.VerboseEnabled(this)) Trace.WriteLineIf(condition, SwitchFormat(value.ToString()), category);
        }

        public void WriteLineIf(bool condition, string message, string category)
        {
            if (traceSwitchProvider.VerboseEnabled(this)) Trace.WriteLineIf(condition, SwitchFormat(message), category);
        }
    }
}
