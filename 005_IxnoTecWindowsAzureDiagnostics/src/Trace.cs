/*
 * Routes application log calls to System.Diagnostics.Trace, passing each message through
 * SwitchFormat and, for the level-based methods, first asking TraceSwitchProvider whether that
 * level is enabled for this instance. The Verbose, Information, Warning and Error families check
 * their matching switch before any text is built. They then format the arguments with
 * string.Format and hand the result to Trace.WriteLine, TraceInformation, TraceWarning or
 * TraceError. The Critical family skips the switch check and writes through Trace.WriteLine,
 * tagged with the text of LogLevel.Critical. The Write, WriteIf, WriteLine and WriteLineIf methods
 * never consult the switch provider and mirror the matching Trace calls: some tag the text with
 * SwitchFormat and others pass it through unchanged.
 */
namespace IxnoTec.WindowsAzure.Diagnostics
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using IxnoTec.WindowsAzure.Core;

    /// <summary>
    /// Every call below names System.Diagnostics.Trace in full because, inside a class called
    /// Trace, the bare name resolves to this class rather than to the framework's static tracer.
    /// </summary>
    public class Trace : TraceBase, ITrace
    {
        /// <summary>
        /// Hands the type to log for and the switch provider to TraceBase unchanged. Nothing else
        /// is set here, so every level check below depends on what the base does with these two
        /// arguments.
        /// </summary>
        public Trace(System.Type toLogFor, ITraceSwitchProvider traceSwitchProvider) : base(toLogFor, traceSwitchProvider)
        {
        }

        /// <summary>
        /// Identifies the switch by name instead of by type and passes both arguments to TraceBase
        /// unchanged. The @ prefix only lets the C# keyword switch serve as a parameter name.
        /// </summary>
        public Trace(string @switch, ITraceSwitchProvider traceSwitchProvider) : base(@switch, traceSwitchProvider)
        {
        }

        #region Tracing
        /// <summary>
        /// Raises an Information event only when the provider reports Information enabled for this
        /// instance. The text is passed to SwitchFormat with TraceLevel.Info before it reaches the
        /// listeners.
        /// </summary>
        public void TraceInformation(string message)
        {
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                System.Diagnostics.Trace.TraceInformation(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, message));
            }
        }

        /// <summary>
        /// The params array is built at the call site even when Information is off; only the
        /// string.Format work is skipped. A null format throws ArgumentNullException, but only when
        /// the level is enabled.
        /// </summary>
        public void TraceInformation(string format, params object[] args)
        {
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                // Formats with the current culture, so numbers follow the thread's regional
                // settings. For example, format "{0}" with 1.5 gives "1,5" under de-DE and "1.5"
                // under en-US.
                System.Diagnostics.Trace.TraceInformation(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, string.Format(CultureInfo.CurrentCulture, format, args)));
            }
        }

        /// <summary>
        /// Same gate-then-format pattern for warnings: nothing is built or written unless
        /// WarningEnabled returns true for this instance.
        /// </summary>
        public void TraceWarning(string message)
        {
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                System.Diagnostics.Trace.TraceWarning(this.SwitchFormat(System.Diagnostics.TraceLevel.Warning, message));
            }
        }

        /// <summary>
        /// As with the Information form, args is allocated by the caller regardless of the switch.
        /// A placeholder beyond the supplied arguments throws FormatException only when Warning is
        /// enabled.
        /// </summary>
        public void TraceWarning(string format, params object[] args)
        {
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                System.Diagnostics.Trace.TraceWarning(this.SwitchFormat(System.Diagnostics.TraceLevel.Warning, string.Format(CultureInfo.CurrentCulture, format, args)));
            }
        }

        /// <summary>
        /// Error events are gated by ErrorEnabled, so turning off the Error level also silences
        /// these calls.
        /// </summary>
        public void TraceError(string message)
        {
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                System.Diagnostics.Trace.TraceError(this.SwitchFormat(System.Diagnostics.TraceLevel.Error, message));
            }
        }

        /// <summary>
        /// Example: format "Code {0}" with args { 42 } yields "Code 42", which is then passed to
        /// SwitchFormat with TraceLevel.Error and raised as an Error event.
        /// </summary>
        public void TraceError(string format, params object[] args)
        {
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                System.Diagnostics.Trace.TraceError(this.SwitchFormat(System.Diagnostics.TraceLevel.Error, string.Format(CultureInfo.CurrentCulture, format, args)));
            }
        }

        /// <summary>
        /// Writes without a trailing line break and without any switch check. The text is always
        /// tagged as TraceLevel.Info, whatever the value holds.
        /// </summary>
        public void Write(object value)
        {
            // A null value becomes the empty string so the ToString call below cannot throw. The
            // call still writes whatever SwitchFormat produces for empty text.
            value = value ?? string.Empty;
            System.Diagnostics.Trace.Write(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, value.ToString()));
        }

        /// <summary>
        /// Same path as the object overload but with no null guard, so a null message reaches
        /// SwitchFormat as is.
        /// </summary>
        public void Write(string message)
        {
            System.Diagnostics.Trace.Write(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, message));
        }

        /// <summary>
        /// The category replaces the TraceLevel in SwitchFormat and is also handed to Trace.Write
        /// as the listener category.
        /// </summary>
        public void Write(object value, string category)
        {
            value = value ?? string.Empty;
            System.Diagnostics.Trace.Write(this.SwitchFormat(category, value.ToString()), category);
        }

        /// <summary>
        /// String form of the category overload; there is no null guard on message, unlike the
        /// object form above.
        /// </summary>
        public void Write(string message, string category)
        {
            System.Diagnostics.Trace.Write(this.SwitchFormat(category, message), category);
        }

        /// <summary>
        /// Forwards the message untouched: no SwitchFormat and no switch check, so only condition
        /// decides whether anything is written.
        /// </summary>
        public void WriteIf(bool condition, string message)
        {
            System.Diagnostics.Trace.WriteIf(condition, message);
        }

        /// <summary>
        /// The value is null-guarded and formatted before Trace.WriteIf tests the condition, so
        /// ToString and SwitchFormat run even when condition is false.
        /// </summary>
        public void WriteIf(bool condition, object value, string category)
        {
            value = value ?? string.Empty;
            System.Diagnostics.Trace.WriteIf(condition, this.SwitchFormat(category, value.ToString()), category);
        }

        /// <summary>
        /// Unlike the object overload, the message is not passed through SwitchFormat; only the
        /// category travels with it to the listeners.
        /// </summary>
        public void WriteIf(bool condition, string message, string category)
        {
            System.Diagnostics.Trace.WriteIf(condition, message, category);
        }

        /// <summary>
        /// Passes the object straight to Trace.WriteLine, with no null guard and no SwitchFormat
        /// tag added here.
        /// </summary>
        public void WriteLine(object value)
        {
            System.Diagnostics.Trace.WriteLine(value);
        }

        /// <summary>
        /// Plain pass-through: the message is written as given, without a level tag and without
        /// consulting the switch provider.
        /// </summary>
        public void WriteLine(string message)
        {
            System.Diagnostics.Trace.WriteLine(message);
        }

        /// <summary>
        /// Null becomes empty text, then the category is used both as the SwitchFormat tag and as
        /// the listener category.
        /// </summary>
        public void WriteLine(object value, string category)
        {
            value = value ?? string.Empty;
            System.Diagnostics.Trace.WriteLine(this.SwitchFormat(category, value.ToString()), category);
        }

        /// <summary>
        /// Tagged like the object overload, but a null message is handed to SwitchFormat without
        /// substitution.
        /// </summary>
        public void WriteLine(string message, string category)
        {
            System.Diagnostics.Trace.WriteLine(this.SwitchFormat(category, message), category);
        }

        /// <summary>
        /// A null value writes nothing even when condition is true. By contrast, WriteLine(object,
        /// string) writes empty text for null.
        /// </summary>
        public void WriteLineIf(bool condition, object value)
        {
            if (value == null)
            {
                return;
            }

            // Only the plain ToString text is written; this overload adds no SwitchFormat tag.
            System.Diagnostics.Trace.WriteLineIf(condition, value.ToString());
        }

        /// <summary>
        /// Direct pass-through to Trace.WriteLineIf; the message is neither null-checked nor
        /// tagged.
        /// </summary>
        public void WriteLineIf(bool condition, string message)
        {
            System.Diagnostics.Trace.WriteLineIf(condition, message);
        }

        /// <summary>
        /// Returns early on null, so neither condition nor category matters for a null value.
        /// Non-null values are written without SwitchFormat.
        /// </summary>
        public void WriteLineIf(bool condition, object value, string category)
        {
            if (value == null)
            {
                return;
            }

            System.Diagnostics.Trace.WriteLineIf(condition, value.ToString(), category);
        }

        /// <summary>
        /// The one conditional line overload that tags its message. As with WriteIf(bool, object,
        /// string), SwitchFormat runs before the condition is tested.
        /// </summary>
        public void WriteLineIf(bool condition, string message, string category)
        {
            System.Diagnostics.Trace.WriteLineIf(condition, this.SwitchFormat(category, message), category);
        }
        #endregion

        #region Callsight Flavor

        /// <summary>
        /// Lazy overload: the delegate runs only when Verbose is enabled, so costly message
        /// building is skipped otherwise. The attribute records that Assumes.NotNull takes the
        /// place of the analyzer's argument check.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "IxnoTec.WindowsAzure.Core.Assumes.NotNull handles null checking.")]
        public void Verbose(Func<string> message)
        {
            // This runs before the switch test, so a null delegate reaches Assumes.NotNull even
            // when Verbose is off.
            Assumes.NotNull(message, "message");
            if (TraceSwitchProvider.VerboseEnabled(this))
            {
                // Verbose output goes through Trace.WriteLine rather than a Trace*Event-style
                // method, so listeners get a plain line. Its Verbose marking comes only from
                // SwitchFormat.
                System.Diagnostics.Trace.WriteLine(this.SwitchFormat(System.Diagnostics.TraceLevel.Verbose, message()));
            }
        }

        /// <summary>
        /// The message is not run through string.Format, so braces in it are written literally
        /// instead of raising FormatException.
        /// </summary>
        public void Verbose(string message)
        {
            if (TraceSwitchProvider.VerboseEnabled(this))
            {
                System.Diagnostics.Trace.WriteLine(this.SwitchFormat(System.Diagnostics.TraceLevel.Verbose, message));
            }
        }

        /// <summary>
        /// Generic parameters keep a value-type argument unboxed until string.Format is reached
        /// inside the gate. A disabled Verbose level therefore costs one switch check and no
        /// allocation for the argument.
        /// </summary>
        public void Verbose<TArg>(string message, TArg arg)
        {
            if (TraceSwitchProvider.VerboseEnabled(this))
            {
                // Example: message "{0} items" with arg 3 yields "3 items" before SwitchFormat
                // receives it with TraceLevel.Verbose. A {1} placeholder with only one argument
                // throws FormatException here, and only when Verbose is enabled.
                System.Diagnostics.Trace.WriteLine(this.SwitchFormat(System.Diagnostics.TraceLevel.Verbose, string.Format(CultureInfo.CurrentCulture, message, arg)));
            }
        }

        /// <summary>
        /// Same as the previous overload but formatted with the caller's provider. A null provider
        /// makes string.Format fall back to the current culture.
        /// </summary>
        public void Verbose<TArg>(string message, TArg arg, IFormatProvider provider)
        {
            if (TraceSwitchProvider.VerboseEnabled(this))
            {
                System.Diagnostics.Trace.WriteLine(this.SwitchFormat(System.Diagnostics.TraceLevel.Verbose, string.Format(provider, message, arg)));
            }
        }

        /// <summary>
        /// Arguments fill placeholders by position: {0} takes arg1 and {1} takes arg2. For example,
        /// "{0} of {1}" with 2 and 5 gives "2 of 5".
        /// </summary>
        public void Verbose<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2)
        {
            if (TraceSwitchProvider.VerboseEnabled(this))
            {
                System.Diagnostics.Trace.WriteLine(this.SwitchFormat(System.Diagnostics.TraceLevel.Verbose, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2)));
            }
        }

        /// <summary>
        /// Provider form of the two-argument overload. Pass CultureInfo.InvariantCulture to keep
        /// decimal separators stable across machines, e.g. 1.5 stays "1.5".
        /// </summary>
        public void Verbose<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2, IFormatProvider provider)
        {
            if (TraceSwitchProvider.VerboseEnabled(this))
            {
                System.Diagnostics.Trace.WriteLine(this.SwitchFormat(System.Diagnostics.TraceLevel.Verbose, string.Format(provider, message, arg1, arg2)));
            }
        }

        /// <summary>
        /// Three-argument form. Unused arguments are simply ignored by string.Format, but a
        /// placeholder index of 3 or higher throws when the level is on.
        /// </summary>
        public void Verbose<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3)
        {
            if (TraceSwitchProvider.VerboseEnabled(this))
            {
                System.Diagnostics.Trace.WriteLine(this.SwitchFormat(System.Diagnostics.TraceLevel.Verbose, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3)));
            }
        }

        /// <summary>
        /// As above with an explicit provider; formatting and the provider's culture rules apply
        /// only after VerboseEnabled returns true.
        /// </summary>
        public void Verbose<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, IFormatProvider provider)
        {
            if (TraceSwitchProvider.VerboseEnabled(this))
            {
                System.Diagnostics.Trace.WriteLine(this.SwitchFormat(System.Diagnostics.TraceLevel.Verbose, string.Format(provider, message, arg1, arg2, arg3)));
            }
        }

        /// <summary>
        /// Four-argument form, still free of a params array, so disabled Verbose calls allocate
        /// nothing for their arguments.
        /// </summary>
        public void Verbose<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4)
        {
            if (TraceSwitchProvider.VerboseEnabled(this))
            {
                System.Diagnostics.Trace.WriteLine(this.SwitchFormat(System.Diagnostics.TraceLevel.Verbose, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3, arg4)));
            }
        }

        /// <summary>
        /// Provider variant of the four-argument overload; the provider affects only how arguments
        /// are rendered, not whether the line is written.
        /// </summary>
        public void Verbose<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, IFormatProvider provider)
        {
            if (TraceSwitchProvider.VerboseEnabled(this))
            {
                System.Diagnostics.Trace.WriteLine(this.SwitchFormat(System.Diagnostics.TraceLevel.Verbose, string.Format(provider, message, arg1, arg2, arg3, arg4)));
            }
        }

        /// <summary>
        /// Five-argument form; reference-type arguments are passed through without copying, and
        /// ToString on each runs only inside string.Format.
        /// </summary>
        public void Verbose<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5)
        {
            if (TraceSwitchProvider.VerboseEnabled(this))
            {
                System.Diagnostics.Trace.WriteLine(this.SwitchFormat(System.Diagnostics.TraceLevel.Verbose, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3, arg4, arg5)));
            }
        }

        /// <summary>
        /// Five arguments plus a provider. The attribute only silences a documentation rule and
        /// changes nothing at run time.
        /// </summary>
        [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1618:GenericTypeParametersMustBeDocumented", Justification = "Reviewed. Suppression is OK here.")]
        public void Verbose<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, IFormatProvider provider)
        {
            if (TraceSwitchProvider.VerboseEnabled(this))
            {
                System.Diagnostics.Trace.WriteLine(this.SwitchFormat(System.Diagnostics.TraceLevel.Verbose, string.Format(provider, message, arg1, arg2, arg3, arg4, arg5)));
            }
        }

        /// <summary>
        /// Six arguments is the largest fixed arity offered here; more values need a pre-formatted
        /// string or the Func overload.
        /// </summary>
        public void Verbose<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, TArg6 arg6)
        {
            if (TraceSwitchProvider.VerboseEnabled(this))
            {
                System.Diagnostics.Trace.WriteLine(this.SwitchFormat(System.Diagnostics.TraceLevel.Verbose, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3, arg4, arg5, arg6)));
            }
        }

        /// <summary>
        /// Six-argument provider form, the last Verbose overload; the same gate-then-format order
        /// holds.
        /// </summary>
        public void Verbose<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, TArg6 arg6, IFormatProvider provider)
        {
            if (TraceSwitchProvider.VerboseEnabled(this))
            {
                System.Diagnostics.Trace.WriteLine(this.SwitchFormat(System.Diagnostics.TraceLevel.Verbose, string.Format(provider, message, arg1, arg2, arg3, arg4, arg5, arg6)));
            }
        }

        /// <summary>
        /// Lazy Information overload. The delegate runs only when InformationEnabled returns true,
        /// so its cost is paid only for messages that are written.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "IxnoTec.WindowsAzure.Core.Assumes.NotNull handles null checking.")]
        public void Information(Func<string> message)
        {
            // Checked before the switch test, so a null delegate reaches Assumes.NotNull
            // regardless of the Information setting.
            Assumes.NotNull(message, "message");
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                // Unlike Verbose, this is raised as an Information event through
                // Trace.TraceInformation, so listeners see a severity as well as the SwitchFormat
                // tag.
                System.Diagnostics.Trace.TraceInformation(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, message()));
            }
        }

        /// <summary>
        /// Literal message: no string.Format pass, so text such as "{x}" is written unchanged.
        /// </summary>
        public void Information(string message)
        {
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                System.Diagnostics.Trace.TraceInformation(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, message));
            }
        }

        /// <summary>
        /// Example: "Started {0}" with arg "worker" yields "Started worker", formatted with the
        /// current culture and only when Information is enabled.
        /// </summary>
        public void Information<TArg>(string message, TArg arg)
        {
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                System.Diagnostics.Trace.TraceInformation(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, string.Format(CultureInfo.CurrentCulture, message, arg)));
            }
        }

        /// <summary>
        /// Caller-supplied provider replaces the current culture; a null provider falls back to the
        /// current culture inside string.Format.
        /// </summary>
        public void Information<TArg>(string message, TArg arg, IFormatProvider provider)
        {
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                System.Diagnostics.Trace.TraceInformation(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, string.Format(provider, message, arg)));
            }
        }

        /// <summary>
        /// Two arguments mapped to {0} and {1}; repeating a placeholder, as in "{0}-{0}", reuses
        /// arg1 and leaves arg2 unused.
        /// </summary>
        public void Information<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2)
        {
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                System.Diagnostics.Trace.TraceInformation(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2)));
            }
        }

        /// <summary>
        /// Provider form of the two-argument Information overload.
        /// </summary>
        public void Information<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2, IFormatProvider provider)
        {
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                System.Diagnostics.Trace.TraceInformation(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, string.Format(provider, message, arg1, arg2)));
            }
        }

        /// <summary>
        /// Three-argument form; a format error surfaces as FormatException from this call, and only
        /// when Information is on.
        /// </summary>
        public void Information<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3)
        {
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                System.Diagnostics.Trace.TraceInformation(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3)));
            }
        }

        /// <summary>
        /// Three arguments with an explicit provider, formatted only after the Information gate
        /// passes.
        /// </summary>
        public void Information<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, IFormatProvider provider)
        {
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                System.Diagnostics.Trace.TraceInformation(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, string.Format(provider, message, arg1, arg2, arg3)));
            }
        }

        /// <summary>
        /// Four-argument form; generic arguments avoid boxing while Information is disabled.
        /// </summary>
        public void Information<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4)
        {
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                System.Diagnostics.Trace.TraceInformation(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3, arg4)));
            }
        }

        /// <summary>
        /// Four arguments with a provider; same event type and tagging as the overloads above.
        /// </summary>
        public void Information<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, IFormatProvider provider)
        {
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                System.Diagnostics.Trace.TraceInformation(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, string.Format(provider, message, arg1, arg2, arg3, arg4)));
            }
        }

        /// <summary>
        /// Five-argument form, formatted with the current culture inside the gate.
        /// </summary>
        public void Information<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5)
        {
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                System.Diagnostics.Trace.TraceInformation(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3, arg4, arg5)));
            }
        }

        /// <summary>
        /// Five arguments with a provider; the provider decides number and date rendering for every
        /// placeholder.
        /// </summary>
        public void Information<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, IFormatProvider provider)
        {
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                System.Diagnostics.Trace.TraceInformation(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, string.Format(provider, message, arg1, arg2, arg3, arg4, arg5)));
            }
        }

        /// <summary>
        /// Six-argument form, the widest Information overload without a provider.
        /// </summary>
        public void Information<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, TArg6 arg6)
        {
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                System.Diagnostics.Trace.TraceInformation(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3, arg4, arg5, arg6)));
            }
        }

        /// <summary>
        /// Six arguments with a provider, the last Information overload.
        /// </summary>
        public void Information<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, TArg6 arg6, IFormatProvider provider)
        {
            if (TraceSwitchProvider.InformationEnabled(this))
            {
                System.Diagnostics.Trace.TraceInformation(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, string.Format(provider, message, arg1, arg2, arg3, arg4, arg5, arg6)));
            }
        }

        /// <summary>
        /// Lazy Warning overload; the delegate is invoked only when WarningEnabled returns true for
        /// this instance.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "IxnoTec.WindowsAzure.Core.Assumes.NotNull handles null checking.")]
        public void Warning(Func<string> message)
        {
            // Runs before the Warning switch is read, so a null delegate reaches Assumes.NotNull
            // even with warnings off.
            Assumes.NotNull(message, "message");
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                // Raised as a Warning event via Trace.TraceWarning, after SwitchFormat has applied
                // TraceLevel.Warning.
                System.Diagnostics.Trace.TraceWarning(this.SwitchFormat(System.Diagnostics.TraceLevel.Warning, message()));
            }
        }

        /// <summary>
        /// Literal message with no formatting pass; braces are written as they are.
        /// </summary>
        public void Warning(string message)
        {
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                System.Diagnostics.Trace.TraceWarning(this.SwitchFormat(System.Diagnostics.TraceLevel.Warning, message));
            }
        }

        /// <summary>
        /// Example: "Retry {0}" with arg 2 yields "Retry 2"; nothing is formatted when warnings are
        /// off.
        /// </summary>
        public void Warning<TArg>(string message, TArg arg)
        {
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                System.Diagnostics.Trace.TraceWarning(this.SwitchFormat(System.Diagnostics.TraceLevel.Warning, string.Format(CultureInfo.CurrentCulture, message, arg)));
            }
        }

        /// <summary>
        /// Formats with the caller's provider instead of the current culture.
        /// </summary>
        public void Warning<TArg>(string message, TArg arg, IFormatProvider provider)
        {
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                System.Diagnostics.Trace.TraceWarning(this.SwitchFormat(System.Diagnostics.TraceLevel.Warning, string.Format(provider, message, arg)));
            }
        }

        /// <summary>
        /// Two-argument Warning form; arg1 fills {0} and arg2 fills {1}.
        /// </summary>
        public void Warning<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2)
        {
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                System.Diagnostics.Trace.TraceWarning(this.SwitchFormat(System.Diagnostics.TraceLevel.Warning, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2)));
            }
        }

        /// <summary>
        /// Two arguments with an explicit provider.
        /// </summary>
        public void Warning<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2, IFormatProvider provider)
        {
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                System.Diagnostics.Trace.TraceWarning(this.SwitchFormat(System.Diagnostics.TraceLevel.Warning, string.Format(provider, message, arg1, arg2)));
            }
        }

        /// <summary>
        /// Three-argument Warning form, formatted only inside the gate.
        /// </summary>
        public void Warning<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3)
        {
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                System.Diagnostics.Trace.TraceWarning(this.SwitchFormat(System.Diagnostics.TraceLevel.Warning, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3)));
            }
        }

        /// <summary>
        /// Three arguments with a provider.
        /// </summary>
        public void Warning<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, IFormatProvider provider)
        {
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                System.Diagnostics.Trace.TraceWarning(this.SwitchFormat(System.Diagnostics.TraceLevel.Warning, string.Format(provider, message, arg1, arg2, arg3)));
            }
        }

        /// <summary>
        /// Four-argument Warning form; value-type arguments stay unboxed when the level is off.
        /// </summary>
        public void Warning<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4)
        {
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                System.Diagnostics.Trace.TraceWarning(this.SwitchFormat(System.Diagnostics.TraceLevel.Warning, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3, arg4)));
            }
        }

        /// <summary>
        /// Four arguments with a provider.
        /// </summary>
        public void Warning<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, IFormatProvider provider)
        {
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                System.Diagnostics.Trace.TraceWarning(this.SwitchFormat(System.Diagnostics.TraceLevel.Warning, string.Format(provider, message, arg1, arg2, arg3, arg4)));
            }
        }

        /// <summary>
        /// Five-argument Warning form.
        /// </summary>
        public void Warning<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5)
        {
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                System.Diagnostics.Trace.TraceWarning(this.SwitchFormat(System.Diagnostics.TraceLevel.Warning, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3, arg4, arg5)));
            }
        }

        /// <summary>
        /// Five arguments with a provider.
        /// </summary>
        public void Warning<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, IFormatProvider provider)
        {
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                System.Diagnostics.Trace.TraceWarning(this.SwitchFormat(System.Diagnostics.TraceLevel.Warning, string.Format(provider, message, arg1, arg2, arg3, arg4, arg5)));
            }
        }

        /// <summary>
        /// Six-argument Warning form, the widest without a provider.
        /// </summary>
        public void Warning<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, TArg6 arg6)
        {
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                System.Diagnostics.Trace.TraceWarning(this.SwitchFormat(System.Diagnostics.TraceLevel.Warning, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3, arg4, arg5, arg6)));
            }
        }

        /// <summary>
        /// Six arguments with a provider, the last Warning overload.
        /// </summary>
        public void Warning<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, TArg6 arg6, IFormatProvider provider)
        {
            if (TraceSwitchProvider.WarningEnabled(this))
            {
                System.Diagnostics.Trace.TraceWarning(this.SwitchFormat(System.Diagnostics.TraceLevel.Warning, string.Format(provider, message, arg1, arg2, arg3, arg4, arg5, arg6)));
            }
        }

        /// <summary>
        /// Lazy Error overload; the delegate runs only when ErrorEnabled returns true, so building
        /// the message costs nothing otherwise.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "IxnoTec.WindowsAzure.Core.Assumes.NotNull handles null checking.")]
        public void Error(Func<string> message)
        {
            // Null delegates are checked before the Error switch, regardless of its setting.
            Assumes.NotNull(message, "message");
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                // Raised as an Error event via Trace.TraceError after SwitchFormat applies
                // TraceLevel.Error.
                System.Diagnostics.Trace.TraceError(this.SwitchFormat(System.Diagnostics.TraceLevel.Error, message()));
            }
        }

        /// <summary>
        /// Example: "Failed after {0} tries" with arg 3 becomes "Failed after 3 tries", raised as
        /// an Error event only when Error is enabled.
        /// </summary>
        public void Error<TArg>(string message, TArg arg)
        {
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                System.Diagnostics.Trace.TraceError(this.SwitchFormat(System.Diagnostics.TraceLevel.Error, string.Format(CultureInfo.CurrentCulture, message, arg)));
            }
        }

        /// <summary>
        /// Provider form; a null provider falls back to the current culture inside string.Format.
        /// </summary>
        public void Error<TArg>(string message, TArg arg, IFormatProvider provider)
        {
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                System.Diagnostics.Trace.TraceError(this.SwitchFormat(System.Diagnostics.TraceLevel.Error, string.Format(provider, message, arg)));
            }
        }

        /// <summary>
        /// Two-argument Error form, formatted with the current culture.
        /// </summary>
        public void Error<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2)
        {
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                System.Diagnostics.Trace.TraceError(this.SwitchFormat(System.Diagnostics.TraceLevel.Error, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2)));
            }
        }

        /// <summary>
        /// Two arguments with an explicit provider.
        /// </summary>
        public void Error<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2, IFormatProvider provider)
        {
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                System.Diagnostics.Trace.TraceError(this.SwitchFormat(System.Diagnostics.TraceLevel.Error, string.Format(provider, message, arg1, arg2)));
            }
        }

        /// <summary>
        /// Three-argument Error form; a mismatched placeholder throws FormatException only when
        /// Error is enabled.
        /// </summary>
        public void Error<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3)
        {
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                System.Diagnostics.Trace.TraceError(this.SwitchFormat(System.Diagnostics.TraceLevel.Error, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3)));
            }
        }

        /// <summary>
        /// Three arguments with a provider.
        /// </summary>
        public void Error<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, IFormatProvider provider)
        {
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                System.Diagnostics.Trace.TraceError(this.SwitchFormat(System.Diagnostics.TraceLevel.Error, string.Format(provider, message, arg1, arg2, arg3)));
            }
        }

        /// <summary>
        /// Four-argument Error form.
        /// </summary>
        public void Error<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4)
        {
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                System.Diagnostics.Trace.TraceError(this.SwitchFormat(System.Diagnostics.TraceLevel.Error, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3, arg4)));
            }
        }

        /// <summary>
        /// Four arguments with a provider.
        /// </summary>
        public void Error<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, IFormatProvider provider)
        {
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                System.Diagnostics.Trace.TraceError(this.SwitchFormat(System.Diagnostics.TraceLevel.Error, string.Format(provider, message, arg1, arg2, arg3, arg4)));
            }
        }

        /// <summary>
        /// Five-argument Error form.
        /// </summary>
        public void Error<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5)
        {
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                System.Diagnostics.Trace.TraceError(this.SwitchFormat(System.Diagnostics.TraceLevel.Error, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3, arg4, arg5)));
            }
        }

        /// <summary>
        /// Five arguments with a provider.
        /// </summary>
        public void Error<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, IFormatProvider provider)
        {
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                System.Diagnostics.Trace.TraceError(this.SwitchFormat(System.Diagnostics.TraceLevel.Error, string.Format(provider, message, arg1, arg2, arg3, arg4, arg5)));
            }
        }

        /// <summary>
        /// Six-argument Error form.
        /// </summary>
        public void Error<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, TArg6 arg6)
        {
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                System.Diagnostics.Trace.TraceError(this.SwitchFormat(System.Diagnostics.TraceLevel.Error, string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3, arg4, arg5, arg6)));
            }
        }

        /// <summary>
        /// Six arguments with a provider.
        /// </summary>
        public void Error<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, TArg6 arg6, IFormatProvider provider)
        {
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                System.Diagnostics.Trace.TraceError(this.SwitchFormat(System.Diagnostics.TraceLevel.Error, string.Format(provider, message, arg1, arg2, arg3, arg4, arg5, arg6)));
            }
        }

        /// <summary>
        /// Plain-text error, declared after the formatting overloads. The message skips
        /// string.Format, so braces in it are written literally instead of raising FormatException.
        /// </summary>
        public void Error(string message)
        {
            if (TraceSwitchProvider.ErrorEnabled(this))
            {
                System.Diagnostics.Trace.TraceError(this.SwitchFormat(System.Diagnostics.TraceLevel.Error, message));
            }
        }

        /// <summary>
        /// No switch check: the delegate is invoked and the line written on every call, so the
        /// provider cannot silence Critical output.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "IxnoTec.WindowsAzure.Core.Assumes.NotNull handles null checking.")]
        public void Critical(Func<string> message)
        {
            // The null check still guards the delegate before it is invoked.
            Assumes.NotNull(message, "message");
            // TraceLevel has no critical value, so the tag is the string form of LogLevel.Critical
            // passed to the category-taking SwitchFormat. The line goes out through
            // Trace.WriteLine, not TraceError.
            System.Diagnostics.Trace.WriteLine(this.SwitchFormat(LogLevel.Critical.ToString(), message()));
        }

        /// <summary>
        /// Literal Critical message, written on every call with the same tag.
        /// </summary>
        public void Critical(string message)
        {
            System.Diagnostics.Trace.WriteLine(this.SwitchFormat(LogLevel.Critical.ToString(), message));
        }

        /// <summary>
        /// Formatting happens on every call because nothing gates Critical, so a bad format string
        /// throws FormatException at any switch setting.
        /// </summary>
        public void Critical<TArg>(string message, TArg arg)
        {
            System.Diagnostics.Trace.WriteLine(this.SwitchFormat(LogLevel.Critical.ToString(), string.Format(CultureInfo.CurrentCulture, message, arg)));
        }

        /// <summary>
        /// Same as above with a caller-supplied provider.
        /// </summary>
        public void Critical<TArg>(string message, TArg arg, IFormatProvider provider)
        {
            System.Diagnostics.Trace.WriteLine(this.SwitchFormat(LogLevel.Critical.ToString(), string.Format(provider, message, arg)));
        }

        /// <summary>
        /// Two-argument Critical form; for example, "{0}/{1}" with 1 and 4 gives "1/4".
        /// </summary>
        public void Critical<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2)
        {
            System.Diagnostics.Trace.WriteLine(this.SwitchFormat(LogLevel.Critical.ToString(), string.Format(CultureInfo.CurrentCulture, message, arg1, arg2)));
        }

        /// <summary>
        /// Two arguments with a provider.
        /// </summary>
        public void Critical<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2, IFormatProvider provider)
        {
            System.Diagnostics.Trace.WriteLine(this.SwitchFormat(LogLevel.Critical.ToString(), string.Format(provider, message, arg1, arg2)));
        }

        /// <summary>
        /// Three-argument Critical form.
        /// </summary>
        public void Critical<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3)
        {
            System.Diagnostics.Trace.WriteLine(this.SwitchFormat(LogLevel.Critical.ToString(), string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3)));
        }

        /// <summary>
        /// Three arguments with a provider.
        /// </summary>
        public void Critical<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, IFormatProvider provider)
        {
            System.Diagnostics.Trace.WriteLine(this.SwitchFormat(LogLevel.Critical.ToString(), string.Format(provider, message, arg1, arg2, arg3)));
        }

        /// <summary>
        /// Four-argument Critical form.
        /// </summary>
        public void Critical<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4)
        {
            System.Diagnostics.Trace.WriteLine(this.SwitchFormat(LogLevel.Critical.ToString(), string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3, arg4)));
        }

        /// <summary>
        /// Four arguments with a provider.
        /// </summary>
        public void Critical<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, IFormatProvider provider)
        {
            System.Diagnostics.Trace.WriteLine(this.SwitchFormat(LogLevel.Critical.ToString(), string.Format(provider, message, arg1, arg2, arg3, arg4)));
        }

        /// <summary>
        /// Five-argument Critical form.
        /// </summary>
        public void Critical<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5)
        {
            System.Diagnostics.Trace.WriteLine(this.SwitchFormat(LogLevel.Critical.ToString(), string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3, arg4, arg5)));
        }

        /// <summary>
        /// Five arguments with a provider.
        /// </summary>
        public void Critical<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, IFormatProvider provider)
        {
            System.Diagnostics.Trace.WriteLine(this.SwitchFormat(LogLevel.Critical.ToString(), string.Format(provider, message, arg1, arg2, arg3, arg4, arg5)));
        }

        /// <summary>
        /// Six-argument Critical form.
        /// </summary>
        public void Critical<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, TArg6 arg6)
        {
            System.Diagnostics.Trace.WriteLine(this.SwitchFormat(LogLevel.Critical.ToString(), string.Format(CultureInfo.CurrentCulture, message, arg1, arg2, arg3, arg4, arg5, arg6)));
        }

        /// <summary>
        /// Six arguments with a provider, the last overload in the class; like every Critical
        /// method, it writes regardless of the switch provider.
        /// </summary>
        public void Critical<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, TArg6 arg6, IFormatProvider provider)
        {
            System.Diagnostics.Trace.WriteLine(this.SwitchFormat(LogLevel.Critical.ToString(), string.Format(provider, message, arg1, arg2, arg3, arg4, arg5, arg6)));
        }
        #endregion
    }
}
