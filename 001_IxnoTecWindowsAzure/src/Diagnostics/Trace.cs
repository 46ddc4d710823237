namespace IxnoTec.WindowsAzure.Diagnostics
{
    using System;

    /// <summary>
    /// Implements an Azure-aware <see cref="ITrace"/> class.
    /// </summary>
    /// <remarks>
    /// The Azure framework adds its own response to Trace calls if it is present.
    /// </remarks>
    public class Trace : TraceBase, ITrace, ITraceSwitchable, ITraceControls
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Trace"/> class.
        /// </summary>
        /// <param name="toLogFor">To log for.</param>
        /// <param name="traceSwitchProvider">The trace switch provider.</param>
        public Trace(Type toLogFor, ITraceSwitchProvider traceSwitchProvider) : base(toLogFor, traceSwitchProvider)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Trace"/> class.
        /// </summary>
        /// <param name="switch">The switch.</param>
        /// <param name="traceSwitchProvider">The trace switch provider.</param>
        public Trace(string @switch, ITraceSwitchProvider traceSwitchProvider) : base(@switch, traceSwitchProvider)
        {
        }

        /// <summary>
        /// Verboses the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        public void Verbose(string message)
        {
            // The switch is checked before the message is built, so a disabled level costs only
            // this check and never calls SwitchFormat or writes to the listeners.
            if (TraceControlExtensions.VerboseEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well.
                System.Diagnostics.Trace.WriteLine(this.SwitchFormat(System.Diagnostics.TraceLevel.Verbose, message));
            }
        }

        /// <summary>
        /// Formats with the current culture and only when Verbose is enabled, so a bad placeholder
        /// such as "{1}" with one argument throws FormatException only while the switch is on.
        /// </summary>
        public void Verbose<TArg>(string message, TArg arg)
        {
            // Keeping string.Format inside this branch means arguments are never turned into text
            // when Verbose is off; value-type arguments are still boxed at the call.
            if (TraceControlExtensions.VerboseEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well.
                System.Diagnostics.Trace.WriteLine(this.SwitchFormat(System.Diagnostics.TraceLevel.Verbose, string.Format(message, arg)));
            }
        }

        /// <summary>
        /// Same as the single-argument overload, but the provider controls number and date text,
        /// e.g. 1.5 prints as "1,5" under a culture that uses a decimal comma.
        /// </summary>
        public void Verbose<TArg>(string message, TArg arg, IFormatProvider provider)
        {
            // The provider is applied only when the switch is on; a null provider makes
            // string.Format fall back to the current culture.
            if (TraceControlExtensions.VerboseEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well.
                System.Diagnostics.Trace.WriteLine(this.SwitchFormat(System.Diagnostics.TraceLevel.Verbose, string.Format(provider, message, arg)));
            }
        }

        /// <summary>
        /// Two-argument form; placeholders may use only {0} and {1}, or string.Format throws
        /// FormatException once Verbose is enabled.
        /// </summary>
        public void Verbose<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2)
        {
            if (TraceControlExtensions.VerboseEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well.
                System.Diagnostics.Trace.WriteLine(this.SwitchFormat(System.Diagnostics.TraceLevel.Verbose, string.Format(message, arg1, arg2)));
            }
        }

        /// <summary>
        /// Two-argument form with an explicit provider; the argument order after the message
        /// matches the order of the placeholders.
        /// </summary>
        public void Verbose<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2, IFormatProvider provider)
        {
            if (TraceControlExtensions.VerboseEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well.
                System.Diagnostics.Trace.WriteLine(this.SwitchFormat(System.Diagnostics.TraceLevel.Verbose, string.Format(provider, message, arg1, arg2)));
            }
        }

        /// <summary>
        /// Three-argument form; a null message makes string.Format throw ArgumentNullException, but
        /// only when the switch lets the call through.
        /// </summary>
        public void Verbose<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3)
        {
            if (TraceControlExtensions.VerboseEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well.
                System.Diagnostics.Trace.WriteLine(this.SwitchFormat(System.Diagnostics.TraceLevel.Verbose, string.Format(message, arg1, arg2, arg3)));
            }
        }

        /// <summary>
        /// Three-argument form with an explicit provider for culture-specific output.
        /// </summary>
        public void Verbose<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, IFormatProvider provider)
        {
            if (TraceControlExtensions.VerboseEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well.
                System.Diagnostics.Trace.WriteLine(this.SwitchFormat(System.Diagnostics.TraceLevel.Verbose, string.Format(provider, message, arg1, arg2, arg3)));
            }
        }

        /// <summary>
        /// Four-argument form; the generic parameters let callers pass values without building an
        /// object array themselves.
        /// </summary>
        public void Verbose<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4)
        {
            if (TraceControlExtensions.VerboseEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well.
                System.Diagnostics.Trace.WriteLine(this.SwitchFormat(System.Diagnostics.TraceLevel.Verbose, string.Format(message, arg1, arg2, arg3, arg4)));
            }
        }

        /// <summary>
        /// Four-argument form with an explicit provider.
        /// </summary>
        public void Verbose<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, IFormatProvider provider)
        {
            if (TraceControlExtensions.VerboseEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well.
                System.Diagnostics.Trace.WriteLine(this.SwitchFormat(System.Diagnostics.TraceLevel.Verbose, string.Format(provider, message, arg1, arg2, arg3, arg4)));
            }
        }

        /// <summary>
        /// Five-argument form; string.Format receives the values as a params array.
        /// </summary>
        public void Verbose<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5)
        {
            if (TraceControlExtensions.VerboseEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well.
                System.Diagnostics.Trace.WriteLine(this.SwitchFormat(System.Diagnostics.TraceLevel.Verbose, string.Format(message, arg1, arg2, arg3, arg4, arg5)));
            }
        }

        /// <summary>
        /// Five-argument form with an explicit provider.
        /// </summary>
        public void Verbose<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, IFormatProvider provider)
        {
            if (TraceControlExtensions.VerboseEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well.
                System.Diagnostics.Trace.WriteLine(this.SwitchFormat(System.Diagnostics.TraceLevel.Verbose, string.Format(provider, message, arg1, arg2, arg3, arg4, arg5)));
            }
        }

        /// <summary>
        /// Six-argument form, the largest this class offers; more values need the Func overload.
        /// </summary>
        public void Verbose<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, TArg6 arg6)
        {
            if (TraceControlExtensions.VerboseEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well.
                System.Diagnostics.Trace.WriteLine(this.SwitchFormat(System.Diagnostics.TraceLevel.Verbose, string.Format(message, arg1, arg2, arg3, arg4, arg5, arg6)));
            }
        }

        /// <summary>
        /// Six-argument form with an explicit provider.
        /// </summary>
        public void Verbose<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, TArg6 arg6, IFormatProvider provider)
        {
            if (TraceControlExtensions.VerboseEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well.
                System.Diagnostics.Trace.WriteLine(this.SwitchFormat(System.Diagnostics.TraceLevel.Verbose, string.Format(provider, message, arg1, arg2, arg3, arg4, arg5, arg6)));
            }
        }

        /// <summary>
        /// The delegate is invoked only when Verbose is enabled, so expensive message building is
        /// skipped entirely when it is off.
        /// </summary>
        public void Verbose(Func<string> message)
        {
            // message() runs inside this check; any exception it throws reaches the caller and
            // nothing is written.
            if (TraceControlExtensions.VerboseEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well.
                System.Diagnostics.Trace.WriteLine(this.SwitchFormat(System.Diagnostics.TraceLevel.Verbose, message()));
            }
        }

        /// <summary>
        /// Information uses TraceInformation rather than WriteLine, so listeners receive an event
        /// of type Information instead of a plain line.
        /// </summary>
        public void Information(string message)
        {
            // The switch is checked before formatting so a disabled level writes nothing and
            // builds no text.
            if (TraceControlExtensions.InformationEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information.
                System.Diagnostics.Trace.TraceInformation(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, message));
            }
        }

        /// <summary>
        /// Formats with the current culture only when Information is enabled; a placeholder beyond
        /// {0} throws FormatException then.
        /// </summary>
        public void Information<TArg>(string message, TArg arg)
        {
            // Formatting stays inside the branch so arguments are not converted to text when the
            // level is off.
            if (TraceControlExtensions.InformationEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information.
                System.Diagnostics.Trace.TraceInformation(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, string.Format(message, arg)));
            }
        }

        /// <summary>
        /// Same as the single-argument overload, with the provider deciding culture-specific number
        /// and date text.
        /// </summary>
        public void Information<TArg>(string message, TArg arg, IFormatProvider provider)
        {
            if (TraceControlExtensions.InformationEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information.
                System.Diagnostics.Trace.TraceInformation(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, string.Format(provider, message, arg)));
            }
        }

        /// <summary>
        /// Two-argument form; placeholders are limited to {0} and {1}.
        /// </summary>
        public void Information<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2)
        {
            if (TraceControlExtensions.InformationEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information.
                System.Diagnostics.Trace.TraceInformation(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, string.Format(message, arg1, arg2)));
            }
        }

        /// <summary>
        /// Two-argument form with an explicit provider.
        /// </summary>
        public void Information<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2, IFormatProvider provider)
        {
            if (TraceControlExtensions.InformationEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information.
                System.Diagnostics.Trace.TraceInformation(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, string.Format(provider, message, arg1, arg2)));
            }
        }

        /// <summary>
        /// Three-argument form; formatting errors surface only while Information is enabled.
        /// </summary>
        public void Information<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3)
        {
            if (TraceControlExtensions.InformationEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information.
                System.Diagnostics.Trace.TraceInformation(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, string.Format(message, arg1, arg2, arg3)));
            }
        }

        /// <summary>
        /// Three-argument form with an explicit provider.
        /// </summary>
        public void Information<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, IFormatProvider provider)
        {
            if (TraceControlExtensions.InformationEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information.
                System.Diagnostics.Trace.TraceInformation(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, string.Format(provider, message, arg1, arg2, arg3)));
            }
        }

        /// <summary>
        /// Four-argument form.
        /// </summary>
        public void Information<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4)
        {
            if (TraceControlExtensions.InformationEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information.
                System.Diagnostics.Trace.TraceInformation(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, string.Format(message, arg1, arg2, arg3, arg4)));
            }
        }

        /// <summary>
        /// Four-argument form with an explicit provider.
        /// </summary>
        public void Information<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, IFormatProvider provider)
        {
            if (TraceControlExtensions.InformationEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information.
                System.Diagnostics.Trace.TraceInformation(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, string.Format(provider, message, arg1, arg2, arg3, arg4)));
            }
        }

        /// <summary>
        /// Five-argument form.
        /// </summary>
        public void Information<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5)
        {
            if (TraceControlExtensions.InformationEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information.
                System.Diagnostics.Trace.TraceInformation(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, string.Format(message, arg1, arg2, arg3, arg4, arg5)));
            }
        }

        /// <summary>
        /// Five-argument form with an explicit provider.
        /// </summary>
        public void Information<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, IFormatProvider provider)
        {
            if (TraceControlExtensions.InformationEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information.
                System.Diagnostics.Trace.TraceInformation(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, string.Format(provider, message, arg1, arg2, arg3, arg4, arg5)));
            }
        }

        /// <summary>
        /// Six-argument form, the largest offered here.
        /// </summary>
        public void Information<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, TArg6 arg6)
        {
            if (TraceControlExtensions.InformationEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information.
                System.Diagnostics.Trace.TraceInformation(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, string.Format(message, arg1, arg2, arg3, arg4, arg5, arg6)));
            }
        }

        /// <summary>
        /// Six-argument form with an explicit provider.
        /// </summary>
        public void Information<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, TArg6 arg6, IFormatProvider provider)
        {
            if (TraceControlExtensions.InformationEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information.
                System.Diagnostics.Trace.TraceInformation(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, string.Format(provider, message, arg1, arg2, arg3, arg4, arg5, arg6)));
            }
        }

        /// <summary>
        /// The delegate runs only when Information is enabled, deferring the cost of building the
        /// text.
        /// </summary>
        public void Information(Func<string> message)
        {
            if (TraceControlExtensions.InformationEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information.
                System.Diagnostics.Trace.TraceInformation(this.SwitchFormat(System.Diagnostics.TraceLevel.Info, message()));
            }
        }

        /// <summary>
        /// Warning uses TraceWarning, so listeners see a Warning event type that filters can
        /// separate from Information.
        /// </summary>
        public void Warning(string message)
        {
            // Checked first so a disabled Warning level neither formats nor writes.
            if (TraceControlExtensions.WarningEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information
                // AND makes the Warning/Information differences in the new
                // Azure Diagnostics storage w/out having to upgrade it ourselves.
                System.Diagnostics.Trace.TraceWarning(this.SwitchFormat(System.Diagnostics.TraceLevel.Warning, message));
            }
        }

        /// <summary>
        /// Formats with the current culture only when Warning is enabled; a missing argument for a
        /// placeholder throws FormatException then.
        /// </summary>
        public void Warning<TArg>(string message, TArg arg)
        {
            if (TraceControlExtensions.WarningEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information
                // AND makes the Warning/Information differences in the new
                // Azure Diagnostics storage w/out having to upgrade it ourselves.
                System.Diagnostics.Trace.TraceWarning(this.SwitchFormat(System.Diagnostics.TraceLevel.Warning, string.Format(message, arg)));
            }
        }

        /// <summary>
        /// Single-argument form with an explicit provider for culture-specific text.
        /// </summary>
        public void Warning<TArg>(string message, TArg arg, IFormatProvider provider)
        {
            if (TraceControlExtensions.WarningEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information
                // AND makes the Warning/Information differences in the new
                // Azure Diagnostics storage w/out having to upgrade it ourselves.
                System.Diagnostics.Trace.TraceWarning(this.SwitchFormat(System.Diagnostics.TraceLevel.Warning, string.Format(provider, message, arg)));
            }
        }

        /// <summary>
        /// Two-argument form; placeholders are limited to {0} and {1}.
        /// </summary>
        public void Warning<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2)
        {
            if (TraceControlExtensions.WarningEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information
                // AND makes the Warning/Information differences in the new
                // Azure Diagnostics storage w/out having to upgrade it ourselves.
                System.Diagnostics.Trace.TraceWarning(this.SwitchFormat(System.Diagnostics.TraceLevel.Warning, string.Format(message, arg1, arg2)));
            }
        }

        /// <summary>
        /// Two-argument form with an explicit provider.
        /// </summary>
        public void Warning<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2, IFormatProvider provider)
        {
            if (TraceControlExtensions.WarningEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information
                // AND makes the Warning/Information differences in the new
                // Azure Diagnostics storage w/out having to upgrade it ourselves.
                System.Diagnostics.Trace.TraceWarning(this.SwitchFormat(System.Diagnostics.TraceLevel.Warning, string.Format(provider, message, arg1, arg2)));
            }
        }

        /// <summary>
        /// Three-argument form.
        /// </summary>
        public void Warning<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3)
        {
            if (TraceControlExtensions.WarningEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information
                // AND makes the Warning/Information differences in the new
                // Azure Diagnostics storage w/out having to upgrade it ourselves.
                System.Diagnostics.Trace.TraceWarning(this.SwitchFormat(System.Diagnostics.TraceLevel.Warning, string.Format(message, arg1, arg2, arg3)));
            }
        }

        /// <summary>
        /// Three-argument form with an explicit provider.
        /// </summary>
        public void Warning<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, IFormatProvider provider)
        {
            if (TraceControlExtensions.WarningEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information
                // AND makes the Warning/Information differences in the new
                // Azure Diagnostics storage w/out having to upgrade it ourselves.
                System.Diagnostics.Trace.TraceWarning(this.SwitchFormat(System.Diagnostics.TraceLevel.Warning, string.Format(provider, message, arg1, arg2, arg3)));
            }
        }

        /// <summary>
        /// Four-argument form.
        /// </summary>
        public void Warning<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4)
        {
            if (TraceControlExtensions.WarningEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information
                // AND makes the Warning/Information differences in the new
                // Azure Diagnostics storage w/out having to upgrade it ourselves.
                System.Diagnostics.Trace.TraceWarning(this.SwitchFormat(System.Diagnostics.TraceLevel.Warning, string.Format(message, arg1, arg2, arg3, arg4)));
            }
        }

        /// <summary>
        /// Four-argument form with an explicit provider.
        /// </summary>
        public void Warning<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, IFormatProvider provider)
        {
            if (TraceControlExtensions.WarningEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information
                // AND makes the Warning/Information differences in the new
                // Azure Diagnostics storage w/out having to upgrade it ourselves.
                System.Diagnostics.Trace.TraceWarning(this.SwitchFormat(System.Diagnostics.TraceLevel.Warning, string.Format(provider, message, arg1, arg2, arg3, arg4)));
            }
        }

        /// <summary>
        /// Five-argument form.
        /// </summary>
        public void Warning<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5)
        {
            if (TraceControlExtensions.WarningEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information
                // AND makes the Warning/Information differences in the new
                // Azure Diagnostics storage w/out having to upgrade it ourselves.
                System.Diagnostics.Trace.TraceWarning(this.SwitchFormat(System.Diagnostics.TraceLevel.Warning, string.Format(message, arg1, arg2, arg3, arg4, arg5)));
            }
        }

        /// <summary>
        /// Five-argument form with an explicit provider.
        /// </summary>
        public void Warning<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, IFormatProvider provider)
        {
            if (TraceControlExtensions.WarningEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information
                // AND makes the Warning/Information differences in the new
                // Azure Diagnostics storage w/out having to upgrade it ourselves.
                System.Diagnostics.Trace.TraceWarning(this.SwitchFormat(System.Diagnostics.TraceLevel.Warning, string.Format(provider, message, arg1, arg2, arg3, arg4, arg5)));
            }
        }

        /// <summary>
        /// Six-argument form, the largest offered here.
        /// </summary>
        public void Warning<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, TArg6 arg6)
        {
            if (TraceControlExtensions.WarningEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information
                // AND makes the Warning/Information differences in the new
                // Azure Diagnostics storage w/out having to upgrade it ourselves.
                System.Diagnostics.Trace.TraceWarning(this.SwitchFormat(System.Diagnostics.TraceLevel.Warning, string.Format(message, arg1, arg2, arg3, arg4, arg5, arg6)));
            }
        }

        /// <summary>
        /// Six-argument form with an explicit provider.
        /// </summary>
        public void Warning<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, TArg6 arg6, IFormatProvider provider)
        {
            if (TraceControlExtensions.WarningEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information
                // AND makes the Warning/Information differences in the new
                // Azure Diagnostics storage w/out having to upgrade it ourselves.
                System.Diagnostics.Trace.TraceWarning(this.SwitchFormat(System.Diagnostics.TraceLevel.Warning, string.Format(provider, message, arg1, arg2, arg3, arg4, arg5, arg6)));
            }
        }

        /// <summary>
        /// The delegate runs only when Warning is enabled; an exception from it propagates and
        /// nothing is logged.
        /// </summary>
        public void Warning(Func<string> message)
        {
            if (TraceControlExtensions.WarningEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information
                // AND makes the Warning/Information differences in the new
                // Azure Diagnostics storage w/out having to upgrade it ourselves.
                System.Diagnostics.Trace.TraceWarning(this.SwitchFormat(System.Diagnostics.TraceLevel.Warning, message()));
            }
        }

        /// <summary>
        /// Errors the-specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        public void Error(string message)
        {
            // Error uses TraceError, giving listeners an Error event type; the switch still gates
            // it, so a disabled Error level drops even errors.
            if (TraceControlExtensions.ErrorEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information
                // AND makes the Warning/Information differences in the new
                // Azure Diagnostics storage w/out having to upgrade it ourselves.
                System.Diagnostics.Trace.TraceError(this.SwitchFormat(System.Diagnostics.TraceLevel.Error, message));
            }
        }

        /// <summary>
        /// Formats with the current culture only when Error is enabled; a bad format string throws
        /// FormatException from inside the logging call.
        /// </summary>
        public void Error<TArg>(string message, TArg arg)
        {
            if (TraceControlExtensions.ErrorEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information
                // AND makes the Warning/Information differences in the new
                // Azure Diagnostics storage w/out having to upgrade it ourselves.
                System.Diagnostics.Trace.TraceError(this.SwitchFormat(System.Diagnostics.TraceLevel.Error, string.Format(message, arg)));
            }
        }

        /// <summary>
        /// Single-argument form with an explicit provider.
        /// </summary>
        public void Error<TArg>(string message, TArg arg, IFormatProvider provider)
        {
            if (TraceControlExtensions.ErrorEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information
                // AND makes the Warning/Information differences in the new
                // Azure Diagnostics storage w/out having to upgrade it ourselves.
                System.Diagnostics.Trace.TraceError(this.SwitchFormat(System.Diagnostics.TraceLevel.Error, string.Format(provider, message, arg)));
            }
        }

        /// <summary>
        /// Two-argument form; placeholders are limited to {0} and {1}.
        /// </summary>
        public void Error<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2)
        {
            if (TraceControlExtensions.ErrorEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information
                // AND makes the Warning/Information differences in the new
                // Azure Diagnostics storage w/out having to upgrade it ourselves.
                System.Diagnostics.Trace.TraceError(this.SwitchFormat(System.Diagnostics.TraceLevel.Error, string.Format(message, arg1, arg2)));
            }
        }

        /// <summary>
        /// Two-argument form with an explicit provider.
        /// </summary>
        public void Error<TArg1, TArg2>(string message, TArg1 arg1, TArg2 arg2, IFormatProvider provider)
        {
            if (TraceControlExtensions.ErrorEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information
                // AND makes the Warning/Information differences in the new
                // Azure Diagnostics storage w/out having to upgrade it ourselves.
                System.Diagnostics.Trace.TraceError(this.SwitchFormat(System.Diagnostics.TraceLevel.Error, string.Format(provider, message, arg1, arg2)));
            }
        }

        /// <summary>
        /// Three-argument form.
        /// </summary>
        public void Error<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3)
        {
            if (TraceControlExtensions.ErrorEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information
                // AND makes the Warning/Information differences in the new
                // Azure Diagnostics storage w/out having to upgrade it ourselves.
                System.Diagnostics.Trace.TraceError(this.SwitchFormat(System.Diagnostics.TraceLevel.Error, string.Format(message, arg1, arg2, arg3)));
            }
        }

        /// <summary>
        /// Three-argument form with an explicit provider.
        /// </summary>
        public void Error<TArg1, TArg2, TArg3>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, IFormatProvider provider)
        {
            if (TraceControlExtensions.ErrorEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information
                // AND makes the Warning/Information differences in the new
                // Azure Diagnostics storage w/out having to upgrade it ourselves.
                System.Diagnostics.Trace.TraceError(this.SwitchFormat(System.Diagnostics.TraceLevel.Error, string.Format(provider, message, arg1, arg2, arg3)));
            }
        }

        /// <summary>
        /// Four-argument form.
        /// </summary>
        public void Error<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4)
        {
            if (TraceControlExtensions.ErrorEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information
                // AND makes the Warning/Information differences in the new
                // Azure Diagnostics storage w/out having to upgrade it ourselves.
                System.Diagnostics.Trace.TraceError(this.SwitchFormat(System.Diagnostics.TraceLevel.Error, string.Format(message, arg1, arg2, arg3, arg4)));
            }
        }

        /// <summary>
        /// Four-argument form with an explicit provider.
        /// </summary>
        public void Error<TArg1, TArg2, TArg3, TArg4>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, IFormatProvider provider)
        {
            if (TraceControlExtensions.ErrorEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information
                // AND makes the Warning/Information differences in the new
                // Azure Diagnostics storage w/out having to upgrade it ourselves.
                System.Diagnostics.Trace.TraceError(this.SwitchFormat(System.Diagnostics.TraceLevel.Error, string.Format(provider, message, arg1, arg2, arg3, arg4)));
            }
        }

        /// <summary>
        /// Five-argument form.
        /// </summary>
        public void Error<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5)
        {
            if (TraceControlExtensions.ErrorEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information
                // AND makes the Warning/Information differences in the new
                // Azure Diagnostics storage w/out having to upgrade it ourselves.
                System.Diagnostics.Trace.TraceError(this.SwitchFormat(System.Diagnostics.TraceLevel.Error, string.Format(message, arg1, arg2, arg3, arg4, arg5)));
            }
        }

        /// <summary>
        /// Five-argument form with an explicit provider.
        /// </summary>
        public void Error<TArg1, TArg2, TArg3, TArg4, TArg5>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, IFormatProvider provider)
        {
            if (TraceControlExtensions.ErrorEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information
                // AND makes the Warning/Information differences in the new
                // Azure Diagnostics storage w/out having to upgrade it ourselves.
                System.Diagnostics.Trace.TraceError(this.SwitchFormat(System.Diagnostics.TraceLevel.Error, string.Format(provider, message, arg1, arg2, arg3, arg4, arg5)));
            }
        }

        /// <summary>
        /// Six-argument form, the largest offered here.
        /// </summary>
        public void Error<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, TArg6 arg6)
        {
            if (TraceControlExtensions.ErrorEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information
                // AND makes the Warning/Information differences in the new
                // Azure Diagnostics storage w/out having to upgrade it ourselves.
                System.Diagnostics.Trace.TraceError(this.SwitchFormat(System.Diagnostics.TraceLevel.Error, string.Format(message, arg1, arg2, arg3, arg4, arg5, arg6)));
            }
        }

        /// <summary>
        /// Six-argument form with an explicit provider.
        /// </summary>
        public void Error<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(string message, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, TArg6 arg6, IFormatProvider provider)
        {
            if (TraceControlExtensions.ErrorEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information
                // AND makes the Warning/Information differences in the new
                // Azure Diagnostics storage w/out having to upgrade it ourselves.
                System.Diagnostics.Trace.TraceError(this.SwitchFormat(System.Diagnostics.TraceLevel.Error, string.Format(provider, message, arg1, arg2, arg3, arg4, arg5, arg6)));
            }
        }

        /// <summary>
        /// The delegate runs only when Error is enabled, so costly diagnostics text is built only
        /// if it will be written.
        /// </summary>
        public void Error(Func<string> message)
        {
            if (TraceControlExtensions.ErrorEnabled(this.traceSwitchProvider, this))
            {
                // Handles Azure as well, and sends EventTick/Id information
                // AND makes the Warning/Information differences in the new
                // Azure Diagnostics storage w/out having to upgrade it ourselves.
                System.Diagnostics.Trace.TraceError(this.SwitchFormat(System.Diagnostics.TraceLevel.Error, message()));
            }
        }
    }
}
