/*
 * Wraps System.Diagnostics.Trace with level-gated logging. Each Information, Warning, Error and
 * Verbose overload first asks the inherited TraceSwitchProvider whether that level is on for this
 * instance. Only then does it format the text, pass it through SwitchFormat with the level, and
 * hand it to the matching framework call. Critical overloads skip the switch check and write
 * through Trace.WriteLine. The Write, WriteIf, WriteLine and WriteLineIf family never consults the
 * provider: some of its overloads run the text through SwitchFormat with a category, others pass
 * it on untouched. Both constructors feed TraceBase, which supplies TraceSwitchProvider and
 * SwitchFormat.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace IxnoTec.WindowsAzure.Diagnostics
{
    /// <summary>
    /// Every framework call below is written as System.Diagnostics.Trace. Inside this class the
    /// bare name Trace resolves to the class itself, so an unqualified Trace.WriteLine would look
    /// for a member here. The framework's Trace methods are compiled only when the TRACE symbol is
    /// defined, so a build without it produces no output whatever the switches say.
    /// </summary>
    public class Trace : TraceBase, ITrace, ITraceSwitchable, ITraceControls
    {
        /// <summary>
        /// Hands the traced type to TraceBase. The instance is later passed as this to every
        /// TraceSwitchProvider query, so the provider decides per instance which levels are on.
        /// </summary>
        public Trace(Type toTraceFor, ITraceSwitchProvider traceSwitchProvider)
            : base(toTraceFor, traceSwitchProvider)
        {
        }

        /// <summary>
        /// Takes a switch name instead of a type. The @ prefix is needed only because switch is a
        /// C# keyword.
        /// </summary>
        public Trace(string @switch, ITraceSwitchProvider traceSwitchProvider)
            : base(@switch, traceSwitchProvider)
        {
        }

        /// <summary>
        /// Formats and writes only when InformationEnabled returns true, so a disabled level costs
        /// one provider call and nothing more.
        /// </summary>
        public void TraceInformation(string message)
        {
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                System.Diagnostics.Trace.TraceInformation(SwitchFormat(LogLevel.Information, message));
            }
        }

        /// <summary>
        /// The params array is built at the call site even when the level is off; only
        /// string.Format and the write wait for the check. Formatting follows the current culture:
        /// "{0:N1}" with 2.5 gives "2.5" under en-US and "2,5" under de-DE. A placeholder with no
        /// matching argument, such as "{1}" with one argument, makes string.Format throw
        /// FormatException, but only while the level is enabled.
        /// </summary>
        public void TraceInformation(
            string format,
            params object[] args)
        {
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                System.Diagnostics.Trace.TraceInformation(SwitchFormat(LogLevel.Information, string.Format(CultureInfo.CurrentCulture, format, args)));
            }
        }

        /// <summary>
        /// Same shape as TraceInformation, but gated by WarningEnabled and emitted through
        /// Trace.TraceWarning, so listeners receive it as a warning event.
        /// </summary>
        public void TraceWarning(string message)
        {
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                System.Diagnostics.Trace.TraceWarning(SwitchFormat(LogLevel.Warning, message));
            }
        }

        /// <summary>
        /// The caller builds the argument array regardless; only the formatting and the write
        /// depend on WarningEnabled.
        /// </summary>
        public void TraceWarning(
            string format,
            params object[] args)
        {
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                System.Diagnostics.Trace.TraceWarning(SwitchFormat(LogLevel.Warning, string.Format(CultureInfo.CurrentCulture, format, args)));
            }
        }

        /// <summary>
        /// Gated by ErrorEnabled and emitted as an error event through Trace.TraceError.
        /// </summary>
        public void TraceError(string message)
        {
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                System.Diagnostics.Trace.TraceError(SwitchFormat(LogLevel.Error, message));
            }
        }

        /// <summary>
        /// The format string is applied with the current culture, and only after ErrorEnabled
        /// allows it.
        /// </summary>
        public void TraceError(
            string format,
            params object[] args)
        {
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                System.Diagnostics.Trace.TraceError(SwitchFormat(LogLevel.Error, string.Format(CultureInfo.CurrentCulture, format, args)));
            }
        }

        /// <summary>
        /// No switch is consulted, and the text is always handed to Trace.Write tagged with the
        /// Information level. A null object is first replaced by an empty string so ToString is
        /// never called on null; such a call writes SwitchFormat's output for empty text instead of
        /// throwing. Trace.Write adds no line break.
        /// </summary>
        public void Write(object value)
        {
            value = value ?? string.Empty;

            System.Diagnostics.Trace.Write(SwitchFormat(LogLevel.Information, value.ToString()));
        }

        /// <summary>
        /// Unlike the object overload, the message reaches SwitchFormat as given, null included.
        /// </summary>
        public void Write(string message)
        {
            System.Diagnostics.Trace.Write(SwitchFormat(LogLevel.Information, message));
        }

        /// <summary>
        /// The category is used twice. SwitchFormat receives it in place of a log level, and
        /// Trace.Write passes it to listeners as their category argument.
        /// </summary>
        public void Write(
            object value,
            string category)
        {
            value = value ?? string.Empty;

            System.Diagnostics.Trace.Write(SwitchFormat(category, value.ToString()), category);
        }

        /// <summary>
        /// Same double use of category as the object overload, without the null substitution.
        /// </summary>
        public void Write(
            string message,
            string category)
        {
            System.Diagnostics.Trace.Write(SwitchFormat(category, message), category);
        }

        /// <summary>
        /// The message goes to Trace.WriteIf untouched, without SwitchFormat, so it carries none of
        /// the formatting the category and level overloads apply. When condition is false nothing
        /// is written.
        /// </summary>
        public void WriteIf(
            bool condition,
            string message)
        {
            System.Diagnostics.Trace.WriteIf(condition, message);
        }

        /// <summary>
        /// SwitchFormat and ToString run before Trace.WriteIf sees the condition. Their cost is
        /// paid even when condition is false; only the write itself is skipped.
        /// </summary>
        public void WriteIf(
            bool condition,
            object value,
            string category)
        {
            value = value ?? string.Empty;

            System.Diagnostics.Trace.WriteIf(condition, SwitchFormat(category, value.ToString()), category);
        }

        /// <summary>
        /// As in the two-argument WriteIf, the message bypasses SwitchFormat; only the category
        /// reaches the listeners.
        /// </summary>
        public void WriteIf(
            bool condition,
            string message,
            string category)
        {
            System.Diagnostics.Trace.WriteIf(condition, message, category);
        }

        /// <summary>
        /// Passes the object straight to Trace.WriteLine, with no SwitchFormat and no null
        /// substitution; turning it into text is left to the framework call.
        /// </summary>
        public void WriteLine(object value)
        {
            System.Diagnostics.Trace.WriteLine(value);
        }

        /// <summary>
        /// A plain pass-through: the line is written with no level or category formatting.
        /// </summary>
        public void WriteLine(string message)
        {
            System.Diagnostics.Trace.WriteLine(message);
        }

        /// <summary>
        /// Null becomes an empty string so ToString is safe. The category both shapes the text
        /// through SwitchFormat and goes to listeners: a null value with category "Startup" writes
        /// SwitchFormat("Startup", "") followed by a line break.
        /// </summary>
        public void WriteLine(
            object value,
            string category)
        {
            value = value ?? string.Empty;

            System.Diagnostics.Trace.WriteLine(SwitchFormat(category, value.ToString()), category);
        }

        /// <summary>
        /// The category overloads of WriteLine format through SwitchFormat; the single-argument
        /// ones above do not.
        /// </summary>
        public void WriteLine(
            string message,
            string category)
        {
            System.Diagnostics.Trace.WriteLine(SwitchFormat(category, message), category);
        }

        /// <summary>
        /// A null value ends the call before the condition is looked at, so nothing is written even
        /// when condition is true. WriteLine(object, string), by contrast, writes an empty message
        /// for null. Non-null text is not passed through SwitchFormat.
        /// </summary>
        public void WriteLineIf(
            bool condition,
            object value)
        {
            if (value == null)
            {
                return;
            }

            System.Diagnostics.Trace.WriteLineIf(condition, value.ToString());
        }

        /// <summary>
        /// Pass-through: the condition and message go to the framework unchanged.
        /// </summary>
        public void WriteLineIf(
            bool condition,
            string message)
        {
            System.Diagnostics.Trace.WriteLineIf(condition, message);
        }

        /// <summary>
        /// Same early return on null as the two-argument overload. The category reaches
        /// Trace.WriteLineIf, but the text skips SwitchFormat.
        /// </summary>
        public void WriteLineIf(
            bool condition,
            object value,
            string category)
        {
            if (value == null)
            {
                return;
            }

            System.Diagnostics.Trace.WriteLineIf(condition, value.ToString(), category);
        }

        /// <summary>
        /// Of the WriteLineIf overloads, only this one formats with SwitchFormat. It does so before
        /// the condition is checked, so the formatting work happens even when nothing is written.
        /// </summary>
        public void WriteLineIf(
            bool condition,
            string message,
            string category)
        {
            System.Diagnostics.Trace.WriteLineIf(condition, SwitchFormat(category, message), category);
        }

        /// <summary>
        /// The analyser warning about an unchecked parameter is silenced because the method checks
        /// message through Assumes.NotNull on its first line; the attribute has no effect at run
        /// time.
        /// </summary>
        [SuppressMessage(
            "Microsoft.Design",
            "CA1062:Validate arguments of public methods",
            MessageId = "0",
            Justification = "IxnoTec.WindowsAzure.Core.Assumes.NotNull handles null checking.")]
        public void Verbose(Func<string> message)
        {
            // The null check comes before the switch check, so it applies whether or not verbose
            // output is on. The delegate runs only inside the enabled branch, which lets callers
            // defer costly message building: Verbose(() => Dump(state)) never calls Dump while
            // verbose is off.
            Assumes.NotNull(message, "message");

            // Verbose output goes through Trace.WriteLine rather than one of the TraceXxx event
            // methods. Listeners therefore receive it as a plain line, and the Verbose level
            // appears only in the text SwitchFormat builds.
            if (TraceSwitchProvider.VerboseEnabled(this))
            {
                System.Diagnostics.Trace.WriteLine(
                    SwitchFormat(LogLevel.Verbose, message.Invoke()));
            }
        }

        /// <summary>
        /// The message is passed to SwitchFormat as given, null included, once VerboseEnabled
        /// allows it.
        /// </summary>
        public void Verbose(string message)
        {
            if (TraceSwitchProvider.VerboseEnabled(this))
            {
                System.Diagnostics.Trace.WriteLine(SwitchFormat(LogLevel.Verbose, message));
            }
        }

        /// <summary>
        /// The argument is generic, so the caller builds no object array. A value-type argument is
        /// converted to object only at the string.Format call, which sits inside the enabled
        /// branch; while verbose is off, no boxing or formatting happens here.
        /// </summary>
        public void Verbose<TArg>(
            string message,
            TArg arg)
        {
            if (TraceSwitchProvider.VerboseEnabled(this))
            {
                System.Diagnostics.Trace.WriteLine(
                    SwitchFormat(LogLevel.Verbose, string.Format(CultureInfo.CurrentCulture, message, arg)));
            }
        }

        /// <summary>
        /// The caller picks the culture. "{0:N0}" with 1234567 gives "1,234,567" under
        /// CultureInfo.InvariantCulture and "1.234.567" under a de-DE provider; a null provider
        /// makes string.Format fall back to the current culture.
        /// </summary>
        public void Verbose<TArg>(
            string message,
            TArg arg,
            IFormatProvider provider)
        {
            if (TraceSwitchProvider.VerboseEnabled(this))
            {
                System.Diagnostics.Trace.WriteLine(
                    SwitchFormat(LogLevel.Verbose, string.Format(provider, message, arg)));
            }
        }

        /// <summary>
        /// Two arguments fill {0} and {1}. "{0} of {1}" with 3 and 10 yields "3 of 10" before
        /// SwitchFormat adds the Verbose level.
        /// </summary>
        public void Verbose<TArg1, TArg2>(
            string message,
            TArg1 arg1,
            TArg2 arg2)
        {
            if (TraceSwitchProvider.VerboseEnabled(this))
            {
                System.Diagnostics.Trace.WriteLine(
                    SwitchFormat(LogLevel.Verbose, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2)));
            }
        }

        /// <summary>
        /// Same as the two-argument form above, with the culture supplied by the caller.
        /// </summary>
        public void Verbose<TArg1, TArg2>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            IFormatProvider provider)
        {
            if (TraceSwitchProvider.VerboseEnabled(this))
            {
                System.Diagnostics.Trace.WriteLine(SwitchFormat(LogLevel.Verbose, string.Format(provider, message, arg1, arg2)));
            }
        }

        /// <summary>
        /// Placeholders {0} to {2} are available; argument order in the call matches index order in
        /// message.
        /// </summary>
        public void Verbose<TArg1, TArg2, TArg3>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3)
        {
            if (TraceSwitchProvider.VerboseEnabled(this))
            {
                System.Diagnostics.Trace.WriteLine(
                    SwitchFormat(LogLevel.Verbose, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3)));
            }
        }

        /// <summary>
        /// Provider-specific three-argument form; the provider affects only culture-sensitive
        /// placeholders such as numbers.
        /// </summary>
        public void Verbose<TArg1, TArg2, TArg3>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            IFormatProvider provider)
        {
            if (TraceSwitchProvider.VerboseEnabled(this))
            {
                System.Diagnostics.Trace.WriteLine(
                    SwitchFormat(LogLevel.Verbose, string.Format(provider, message, arg1, arg2, arg3)));
            }
        }

        /// <summary>
        /// Four arguments map to {0} through {3}; the format is applied only after VerboseEnabled
        /// returns true.
        /// </summary>
        public void Verbose<TArg1, TArg2, TArg3, TArg4>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4)
        {
            if (TraceSwitchProvider.VerboseEnabled(this))
            {
                System.Diagnostics.Trace.WriteLine(
                    SwitchFormat(LogLevel.Verbose, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3, arg4)));
            }
        }

        /// <summary>
        /// The provider applies to all four arguments alike; there is no per-argument culture.
        /// </summary>
        public void Verbose<TArg1, TArg2, TArg3, TArg4>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4,
            IFormatProvider provider)
        {
            if (TraceSwitchProvider.VerboseEnabled(this))
            {
                System.Diagnostics.Trace.WriteLine(
                    SwitchFormat(LogLevel.Verbose, string.Format(provider, message, arg1, arg2, arg3, arg4)));
            }
        }

        /// <summary>
        /// Indices run from 0 to 4. An index of 5 or higher throws FormatException once verbose is
        /// on, while the same call stays silent while verbose is off. A broken format string can
        /// therefore go unnoticed until the level is raised.
        /// </summary>
        public void Verbose<TArg1, TArg2, TArg3, TArg4, TArg5>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4,
            TArg5 arg5)
        {
            if (TraceSwitchProvider.VerboseEnabled(this))
            {
                System.Diagnostics.Trace.WriteLine(
                    SwitchFormat(LogLevel.Verbose, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3, arg4, arg5)));
            }
        }

        /// <summary>
        /// The StyleCop suppression concerns documentation only and has no effect at run time.
        /// </summary>
        [SuppressMessage(
            "StyleCop.CSharp.DocumentationRules",
            "SA1618:GenericTypeParametersMustBeDocumented",
            Justification = "Reviewed. Suppression is OK here.")]
        public void Verbose<TArg1, TArg2, TArg3, TArg4, TArg5>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4,
            TArg5 arg5,
            IFormatProvider provider)
        {
            // Five arguments formatted with the caller's provider, written only when
            // VerboseEnabled allows it.
            if (TraceSwitchProvider.VerboseEnabled(this))
            {
                System.Diagnostics.Trace.WriteLine(
                    SwitchFormat(LogLevel.Verbose, string.Format(provider, message, arg1, arg2, arg3, arg4, arg5)));
            }
        }

        /// <summary>
        /// Six is the largest argument count the Verbose overloads take; more values need a
        /// pre-built string or the Func overload.
        /// </summary>
        public void Verbose<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4,
            TArg5 arg5,
            TArg6 arg6)
        {
            if (TraceSwitchProvider.VerboseEnabled(this))
            {
                System.Diagnostics.Trace.WriteLine(
                    SwitchFormat(LogLevel.Verbose, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3, arg4, arg5, arg6)));
            }
        }

        /// <summary>
        /// Six-argument provider form; apart from the culture, the output is identical to the
        /// overload above.
        /// </summary>
        public void Verbose<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4,
            TArg5 arg5,
            TArg6 arg6,
            IFormatProvider provider)
        {
            if (TraceSwitchProvider.VerboseEnabled(this))
            {
                System.Diagnostics.Trace.WriteLine(
                    SwitchFormat(LogLevel.Verbose, string.Format(provider, message, arg1, arg2, arg3, arg4, arg5, arg6)));
            }
        }

        [SuppressMessage(
            "Microsoft.Design",
            "CA1062:Validate arguments of public methods",
            MessageId = "0",
            Justification = "IxnoTec.WindowsAzure.Core.Assumes.NotNull handles null checking.")]
        public void Information(Func<string> message)
        {
            // As with Verbose, the delegate is checked before the InformationEnabled test and
            // invoked only after it passes.
            Assumes.NotNull(message, "message");

            if (TraceSwitchProvider.InformationEnabled(this))
            {
                // Information and the earlier TraceInformation overloads give the same output:
                // both gate on InformationEnabled and write through Trace.TraceInformation with
                // the Information level.
                System.Diagnostics.Trace.TraceInformation(
                    SwitchFormat(LogLevel.Information, message.Invoke()));
            }
        }

        /// <summary>
        /// Same result as TraceInformation(string).
        /// </summary>
        public void Information(string message)
        {
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                System.Diagnostics.Trace.TraceInformation(
                    SwitchFormat(LogLevel.Information, message));
            }
        }

        /// <summary>
        /// The generic argument is boxed and formatted only inside the enabled branch, using the
        /// current culture.
        /// </summary>
        public void Information<TArg>(
            string message,
            TArg arg)
        {
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                System.Diagnostics.Trace.TraceInformation(
                    SwitchFormat(LogLevel.Information, string.Format(CultureInfo.CurrentCulture, message, arg)));
            }
        }

        /// <summary>
        /// The provider replaces the current culture for this one call, for example
        /// CultureInfo.InvariantCulture for text that a tool will parse.
        /// </summary>
        public void Information<TArg>(
            string message,
            TArg arg,
            IFormatProvider provider)
        {
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                System.Diagnostics.Trace.TraceInformation(
                    SwitchFormat(LogLevel.Information, string.Format(provider, message, arg)));
            }
        }

        /// <summary>
        /// "{0}={1}" with "retries" and 3 yields "retries=3" before SwitchFormat applies.
        /// </summary>
        public void Information<TArg1, TArg2>(
            string message,
            TArg1 arg1,
            TArg2 arg2)
        {
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                System.Diagnostics.Trace.TraceInformation(
                    SwitchFormat(LogLevel.Information, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2)));
            }
        }

        /// <summary>
        /// Two-argument form with a caller-chosen culture.
        /// </summary>
        public void Information<TArg1, TArg2>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            IFormatProvider provider)
        {
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                System.Diagnostics.Trace.TraceInformation(
                    SwitchFormat(LogLevel.Information, string.Format(provider, message, arg1, arg2)));
            }
        }

        /// <summary>
        /// Three arguments fill {0} to {2}; a missing index throws FormatException only when
        /// information output is enabled.
        /// </summary>
        public void Information<TArg1, TArg2, TArg3>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3)
        {
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                System.Diagnostics.Trace.TraceInformation(
                    SwitchFormat(LogLevel.Information, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3)));
            }
        }

        /// <summary>
        /// Three-argument form with a caller-chosen culture.
        /// </summary>
        public void Information<TArg1, TArg2, TArg3>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            IFormatProvider provider)
        {
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                System.Diagnostics.Trace.TraceInformation(
                    SwitchFormat(LogLevel.Information, string.Format(provider, message, arg1, arg2, arg3)));
            }
        }

        /// <summary>
        /// Four arguments formatted with the current culture after the InformationEnabled check.
        /// </summary>
        public void Information<TArg1, TArg2, TArg3, TArg4>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4)
        {
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                System.Diagnostics.Trace.TraceInformation(
                    SwitchFormat(LogLevel.Information, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3, arg4)));
            }
        }

        /// <summary>
        /// Four-argument form with a caller-chosen culture.
        /// </summary>
        public void Information<TArg1, TArg2, TArg3, TArg4>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4,
            IFormatProvider provider)
        {
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                System.Diagnostics.Trace.TraceInformation(
                    SwitchFormat(LogLevel.Information, string.Format(provider, message, arg1, arg2, arg3, arg4)));
            }
        }

        /// <summary>
        /// Five arguments fill {0} to {4}.
        /// </summary>
        public void Information<TArg1, TArg2, TArg3, TArg4, TArg5>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4,
            TArg5 arg5)
        {
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                System.Diagnostics.Trace.TraceInformation(
                    SwitchFormat(LogLevel.Information, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3, arg4, arg5)));
            }
        }

        /// <summary>
        /// Five-argument form with a caller-chosen culture.
        /// </summary>
        public void Information<TArg1, TArg2, TArg3, TArg4, TArg5>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4,
            TArg5 arg5,
            IFormatProvider provider)
        {
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                System.Diagnostics.Trace.TraceInformation(
                    SwitchFormat(LogLevel.Information, string.Format(provider, message, arg1, arg2, arg3, arg4, arg5)));
            }
        }

        /// <summary>
        /// Six is the largest fixed count the Information overloads take; TraceInformation(string,
        /// params object[]) accepts more.
        /// </summary>
        public void Information<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4,
            TArg5 arg5,
            TArg6 arg6)
        {
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                System.Diagnostics.Trace.TraceInformation(
                    SwitchFormat(LogLevel.Information, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3, arg4, arg5, arg6)));
            }
        }

        /// <summary>
        /// Six-argument form with a caller-chosen culture.
        /// </summary>
        public void Information<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4,
            TArg5 arg5,
            TArg6 arg6,
            IFormatProvider provider)
        {
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                System.Diagnostics.Trace.TraceInformation(
                    SwitchFormat(LogLevel.Information, string.Format(provider, message, arg1, arg2, arg3, arg4, arg5, arg6)));
            }
        }

        [SuppressMessage(
            "Microsoft.Design",
            "CA1062:Validate arguments of public methods",
            MessageId = "0",
            Justification = "IxnoTec.WindowsAzure.Core.Assumes.NotNull handles null checking.")]
        public void Warning(Func<string> message)
        {
            // The delegate must be non-null before the WarningEnabled check is even made. It is
            // invoked at most once, and only when warnings are on.
            Assumes.NotNull(message, "message");

            if (TraceSwitchProvider.WarningEnabled(this))
            {
                // Emitted through Trace.TraceWarning, so listeners record a warning event.
                System.Diagnostics.Trace.TraceWarning(
                    SwitchFormat(LogLevel.Warning, message.Invoke()));
            }
        }

        /// <summary>
        /// Same result as TraceWarning(string).
        /// </summary>
        public void Warning(string message)
        {
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                System.Diagnostics.Trace.TraceWarning(
                    SwitchFormat(LogLevel.Warning, message));
            }
        }

        /// <summary>
        /// "{0} slow" with 250 yields "250 slow" under the current culture, written only when
        /// WarningEnabled allows it.
        /// </summary>
        public void Warning<TArg>(
            string message,
            TArg arg)
        {
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                System.Diagnostics.Trace.TraceWarning(
                    SwitchFormat(LogLevel.Warning, string.Format(CultureInfo.CurrentCulture, message, arg)));
            }
        }

        /// <summary>
        /// One-argument form with a caller-chosen culture.
        /// </summary>
        public void Warning<TArg>(
            string message,
            TArg arg,
            IFormatProvider provider)
        {
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                System.Diagnostics.Trace.TraceWarning(
                    SwitchFormat(LogLevel.Warning, string.Format(provider, message, arg)));
            }
        }

        /// <summary>
        /// Two arguments, current culture, gated by WarningEnabled.
        /// </summary>
        public void Warning<TArg1, TArg2>(
            string message,
            TArg1 arg1,
            TArg2 arg2)
        {
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                System.Diagnostics.Trace.TraceWarning(
                    SwitchFormat(LogLevel.Warning, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2)));
            }
        }

        /// <summary>
        /// Two-argument form with a caller-chosen culture.
        /// </summary>
        public void Warning<TArg1, TArg2>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            IFormatProvider provider)
        {
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                System.Diagnostics.Trace.TraceWarning(
                    SwitchFormat(LogLevel.Warning, string.Format(provider, message, arg1, arg2)));
            }
        }

        /// <summary>
        /// Three arguments fill {0} to {2}; formatting is skipped entirely while warnings are off.
        /// </summary>
        public void Warning<TArg1, TArg2, TArg3>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3)
        {
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                System.Diagnostics.Trace.TraceWarning(
                    SwitchFormat(LogLevel.Warning, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3)));
            }
        }

        /// <summary>
        /// Three-argument form with a caller-chosen culture.
        /// </summary>
        public void Warning<TArg1, TArg2, TArg3>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            IFormatProvider provider)
        {
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                System.Diagnostics.Trace.TraceWarning(
                    SwitchFormat(LogLevel.Warning, string.Format(provider, message, arg1, arg2, arg3)));
            }
        }

        /// <summary>
        /// Four arguments, current culture.
        /// </summary>
        public void Warning<TArg1, TArg2, TArg3, TArg4>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4)
        {
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                System.Diagnostics.Trace.TraceWarning(
                    SwitchFormat(LogLevel.Warning, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3, arg4)));
            }
        }

        /// <summary>
        /// Four-argument form with a caller-chosen culture.
        /// </summary>
        public void Warning<TArg1, TArg2, TArg3, TArg4>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4,
            IFormatProvider provider)
        {
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                System.Diagnostics.Trace.TraceWarning(
                    SwitchFormat(LogLevel.Warning, string.Format(provider, message, arg1, arg2, arg3, arg4)));
            }
        }

        /// <summary>
        /// Five arguments fill {0} to {4}.
        /// </summary>
        public void Warning<TArg1, TArg2, TArg3, TArg4, TArg5>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4,
            TArg5 arg5)
        {
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                System.Diagnostics.Trace.TraceWarning(
                    SwitchFormat(LogLevel.Warning, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3, arg4, arg5)));
            }
        }

        /// <summary>
        /// Five-argument form with a caller-chosen culture.
        /// </summary>
        public void Warning<TArg1, TArg2, TArg3, TArg4, TArg5>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4,
            TArg5 arg5,
            IFormatProvider provider)
        {
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                System.Diagnostics.Trace.TraceWarning(
                    SwitchFormat(LogLevel.Warning, string.Format(provider, message, arg1, arg2, arg3, arg4, arg5)));
            }
        }

        /// <summary>
        /// Six is the largest fixed count the Warning overloads take; TraceWarning(string, params
        /// object[]) accepts more.
        /// </summary>
        public void Warning<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4,
            TArg5 arg5,
            TArg6 arg6)
        {
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                System.Diagnostics.Trace.TraceWarning(
                    SwitchFormat(LogLevel.Warning, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3, arg4, arg5, arg6)));
            }
        }

        /// <summary>
        /// Six-argument form with a caller-chosen culture.
        /// </summary>
        public void Warning<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4,
            TArg5 arg5,
            TArg6 arg6,
            IFormatProvider provider)
        {
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                System.Diagnostics.Trace.TraceWarning(
                    SwitchFormat(LogLevel.Warning, string.Format(provider, message, arg1, arg2, arg3, arg4, arg5, arg6)));
            }
        }

        [SuppressMessage(
            "Microsoft.Design",
            "CA1062:Validate arguments of public methods",
            MessageId = "0",
            Justification = "IxnoTec.WindowsAzure.Core.Assumes.NotNull handles null checking.")]
        public void Error(Func<string> message)
        {
            // The null check precedes the ErrorEnabled test, so it applies whatever the switch
            // says; the delegate runs only when errors are enabled.
            Assumes.NotNull(message, "message");

            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                // Emitted through Trace.TraceError, so listeners record an error event.
                System.Diagnostics.Trace.TraceError(
                    SwitchFormat(LogLevel.Error, message.Invoke()));
            }
        }

        /// <summary>
        /// One argument, current culture, gated by ErrorEnabled.
        /// </summary>
        public void Error<TArg>(
            string message,
            TArg arg)
        {
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                System.Diagnostics.Trace.TraceError(
                    SwitchFormat(LogLevel.Error, string.Format(CultureInfo.CurrentCulture, message, arg)));
            }
        }

        /// <summary>
        /// One-argument form with a caller-chosen culture.
        /// </summary>
        public void Error<TArg>(
            string message,
            TArg arg,
            IFormatProvider provider)
        {
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                System.Diagnostics.Trace.TraceError(
                    SwitchFormat(LogLevel.Error, string.Format(provider, message, arg)));
            }
        }

        /// <summary>
        /// "{0} failed: {1}" with "Upload" and "timeout" yields "Upload failed: timeout" before
        /// SwitchFormat applies.
        /// </summary>
        public void Error<TArg1, TArg2>(
            string message,
            TArg1 arg1,
            TArg2 arg2)
        {
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                System.Diagnostics.Trace.TraceError(
                    SwitchFormat(LogLevel.Error, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2)));
            }
        }

        /// <summary>
        /// Two-argument form with a caller-chosen culture.
        /// </summary>
        public void Error<TArg1, TArg2>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            IFormatProvider provider)
        {
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                System.Diagnostics.Trace.TraceError(
                    SwitchFormat(LogLevel.Error, string.Format(provider, message, arg1, arg2)));
            }
        }

        /// <summary>
        /// Three arguments fill {0} to {2}; formatting is skipped while errors are off.
        /// </summary>
        public void Error<TArg1, TArg2, TArg3>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3)
        {
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                System.Diagnostics.Trace.TraceError(
                    SwitchFormat(LogLevel.Error, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3)));
            }
        }

        /// <summary>
        /// Three-argument form with a caller-chosen culture.
        /// </summary>
        public void Error<TArg1, TArg2, TArg3>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            IFormatProvider provider)
        {
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                System.Diagnostics.Trace.TraceError(
                    SwitchFormat(LogLevel.Error, string.Format(provider, message, arg1, arg2, arg3)));
            }
        }

        /// <summary>
        /// Four arguments, current culture.
        /// </summary>
        public void Error<TArg1, TArg2, TArg3, TArg4>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4)
        {
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                System.Diagnostics.Trace.TraceError(
                    SwitchFormat(LogLevel.Error, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3, arg4)));
            }
        }

        /// <summary>
        /// Four-argument form with a caller-chosen culture.
        /// </summary>
        public void Error<TArg1, TArg2, TArg3, TArg4>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4,
            IFormatProvider provider)
        {
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                System.Diagnostics.Trace.TraceError(
                    SwitchFormat(LogLevel.Error, string.Format(provider, message, arg1, arg2, arg3, arg4)));
            }
        }

        /// <summary>
        /// Five arguments fill {0} to {4}.
        /// </summary>
        public void Error<TArg1, TArg2, TArg3, TArg4, TArg5>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4,
            TArg5 arg5)
        {
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                System.Diagnostics.Trace.TraceError(
                    SwitchFormat(LogLevel.Error, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3, arg4, arg5)));
            }
        }

        /// <summary>
        /// Five-argument form with a caller-chosen culture.
        /// </summary>
        public void Error<TArg1, TArg2, TArg3, TArg4, TArg5>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4,
            TArg5 arg5,
            IFormatProvider provider)
        {
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                System.Diagnostics.Trace.TraceError(
                    SwitchFormat(LogLevel.Error, string.Format(provider, message, arg1, arg2, arg3, arg4, arg5)));
            }
        }

        /// <summary>
        /// Six is the largest fixed count the Error overloads take; TraceError(string, params
        /// object[]) accepts more.
        /// </summary>
        public void Error<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4,
            TArg5 arg5,
            TArg6 arg6)
        {
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                System.Diagnostics.Trace.TraceError(
                    SwitchFormat(LogLevel.Error, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3, arg4, arg5, arg6)));
            }
        }

        /// <summary>
        /// Six-argument form with a caller-chosen culture.
        /// </summary>
        public void Error<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4,
            TArg5 arg5,
            TArg6 arg6,
            IFormatProvider provider)
        {
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                System.Diagnostics.Trace.TraceError(
                    SwitchFormat(LogLevel.Error, string.Format(provider, message, arg1, arg2, arg3, arg4, arg5, arg6)));
            }
        }

        /// <summary>
        /// Same result as TraceError(string): both gate on ErrorEnabled and write through
        /// Trace.TraceError with the Error level.
        /// </summary>
        public void Error(string message)
        {
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                System.Diagnostics.Trace.TraceError(
                    SwitchFormat(LogLevel.Error, message));
            }
        }

        [SuppressMessage(
            "Microsoft.Design",
            "CA1062:Validate arguments of public methods",
            MessageId = "0",
            Justification = "IxnoTec.WindowsAzure.Core.Assumes.NotNull handles null checking.")]
        public void Critical(Func<string> message)
        {
            // Unlike the other Func overloads, the delegate is invoked every time, because
            // Critical consults no switch.
            Assumes.NotNull(message, "message");

            // The level is passed as the text of LogLevel.Critical, which selects the same string
            // overload of SwitchFormat that the category Write methods use rather than the
            // LogLevel one. The line goes out through Trace.WriteLine, not Trace.TraceError, so
            // listeners get a plain line with no event type.
            System.Diagnostics.Trace.WriteLine(SwitchFormat(LogLevel.Critical.ToString(), message()));
        }

        /// <summary>
        /// Written unconditionally; a null message is passed to SwitchFormat as it is.
        /// </summary>
        public void Critical(string message)
        {
            System.Diagnostics.Trace.WriteLine(SwitchFormat(LogLevel.Critical.ToString(), message));
        }

        /// <summary>
        /// "Disk {0} failed" with 2 writes SwitchFormat of "Disk 2 failed" under the Critical
        /// label, whether or not any switch is on.
        /// </summary>
        public void Critical<TArg>(
            string message,
            TArg arg)
        {
            System.Diagnostics.Trace.WriteLine(SwitchFormat(LogLevel.Critical.ToString(), string.Format(CultureInfo.CurrentCulture, message, arg)));
        }

        /// <summary>
        /// With no switch in front of it, this formatting runs on every call; a bad format string
        /// throws here regardless of configuration.
        /// </summary>
        public void Critical<TArg>(
            string message,
            TArg arg,
            IFormatProvider provider)
        {
            System.Diagnostics.Trace.WriteLine(SwitchFormat(LogLevel.Critical.ToString(), string.Format(provider, message, arg)));
        }

        /// <summary>
        /// Two arguments, current culture, always formatted and written.
        /// </summary>
        public void Critical<TArg1, TArg2>(
            string message,
            TArg1 arg1,
            TArg2 arg2)
        {
            System.Diagnostics.Trace.WriteLine(SwitchFormat(LogLevel.Critical.ToString(), string.Format(CultureInfo.CurrentCulture, message, arg1, arg2)));
        }

        /// <summary>
        /// Two-argument form with a caller-chosen culture.
        /// </summary>
        public void Critical<TArg1, TArg2>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            IFormatProvider provider)
        {
            System.Diagnostics.Trace.WriteLine(SwitchFormat(LogLevel.Critical.ToString(), string.Format(provider, message, arg1, arg2)));
        }

        /// <summary>
        /// Three arguments fill {0} to {2}; the value types are boxed on every call, since nothing
        /// gates them.
        /// </summary>
        public void Critical<TArg1, TArg2, TArg3>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3)
        {
            System.Diagnostics.Trace.WriteLine(SwitchFormat(LogLevel.Critical.ToString(), string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3)));
        }

        /// <summary>
        /// Three-argument form with a caller-chosen culture.
        /// </summary>
        public void Critical<TArg1, TArg2, TArg3>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            IFormatProvider provider)
        {
            System.Diagnostics.Trace.WriteLine(SwitchFormat(LogLevel.Critical.ToString(), string.Format(provider, message, arg1, arg2, arg3)));
        }

        /// <summary>
        /// Four arguments, current culture, written unconditionally.
        /// </summary>
        public void Critical<TArg1, TArg2, TArg3, TArg4>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4)
        {
            System.Diagnostics.Trace.WriteLine(SwitchFormat(LogLevel.Critical.ToString(), string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3, arg4)));
        }

        /// <summary>
        /// Four-argument form with a caller-chosen culture.
        /// </summary>
        public void Critical<TArg1, TArg2, TArg3, TArg4>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4,
            IFormatProvider provider)
        {
            System.Diagnostics.Trace.WriteLine(SwitchFormat(LogLevel.Critical.ToString(), string.Format(provider, message, arg1, arg2, arg3, arg4)));
        }

        /// <summary>
        /// Five arguments fill {0} to {4}.
        /// </summary>
        public void Critical<TArg1, TArg2, TArg3, TArg4, TArg5>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4,
            TArg5 arg5)
        {
            System.Diagnostics.Trace.WriteLine(SwitchFormat(LogLevel.Critical.ToString(), string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3, arg4, arg5)));
        }

        /// <summary>
        /// Five-argument form with a caller-chosen culture.
        /// </summary>
        public void Critical<TArg1, TArg2, TArg3, TArg4, TArg5>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4,
            TArg5 arg5,
            IFormatProvider provider)
        {
            System.Diagnostics.Trace.WriteLine(SwitchFormat(LogLevel.Critical.ToString(), string.Format(provider, message, arg1, arg2, arg3, arg4, arg5)));
        }

        /// <summary>
        /// Six is the largest fixed count the Critical overloads take; longer messages must be
        /// pre-built and passed to Critical(string).
        /// </summary>
        public void Critical<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4,
            TArg5 arg5,
            TArg6 arg6)
        {
            System.Diagnostics.Trace.WriteLine(SwitchFormat(LogLevel.Critical.ToString(), string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3, arg4, arg5, arg6)));
        }

        /// <summary>
        /// Six-argument form with a caller-chosen culture; like every Critical overload, it writes
        /// through Trace.WriteLine without a switch check.
        /// </summary>
        public void Critical<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(
            string message,
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4,
            TArg5 arg5,
            TArg6 arg6,
            IFormatProvider provider)
        {
            System.Diagnostics.Trace.WriteLine(SwitchFormat(LogLevel.Critical.ToString(), string.Format(provider, message, arg1, arg2, arg3, arg4, arg5, arg6)));
        }
    }
}
