namespace IxnoTec.WindowsAzure.Diagnostics
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using IxnoTec.WindowsAzure.ServiceRuntime;

    using Properties;

    /// <summary>
    /// Provides an implementation of <see cref="ITraceFactory"/> that creates <see cref="ITrace"/> instances based on defined switches.
    /// </summary>
    public sealed class WindowsAzureTraceFactory : ITraceFactory, IDisposable
    {
        /// <summary>
        /// Created in the constructor when none is passed in, and disposed with this factory only
        /// if it implements IDisposable.
        /// </summary>
        private ITraceSwitchProvider traceSwitchProvider;
        /// <summary>
        /// Traces the factory's own activity. It is built from the same switch provider, so its
        /// level follows the configured switches for this type.
        /// </summary>
        private ITrace internalTrace;
        private bool disposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="WindowsAzureTraceFactory"/> class.
        /// </summary>
        /// <remarks>The <see cref="WindowsAzureTraceSwitchProvider"/>'s default Windows Azure configuration
        /// setting name is <see cref="WindowsAzureTraceSwitchProvider.DefaultTraceSwitchKey"/>.
        /// The value is <see cref="LogLevel.Error"/>.
        /// </remarks>
        /// <param name="roleEnvironment">The <see cref="IRoleEnvironment"/> instance that will be used to retrieve diagnostics settings.</param>
        public WindowsAzureTraceFactory(IRoleEnvironment roleEnvironment)
            : this(roleEnvironment, null, LogLevel.Error)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WindowsAzureTraceFactory"/> class.
        /// </summary>
        /// <remarks>The <see cref="WindowsAzureTraceSwitchProvider"/>'s default Windows Azure configuration
        /// setting name is <see cref="WindowsAzureTraceSwitchProvider.DefaultTraceSwitchKey"/>.
        /// </remarks>
        /// <param name="roleEnvironment">The <see cref="IRoleEnvironment"/> instance that will be used to retrieve diagnostics settings.</param>
        /// <param name="level">The default <see cref="LogLevel"/> if none is specified in Windows Azure Configuration.</param>
        public WindowsAzureTraceFactory(IRoleEnvironment roleEnvironment, LogLevel level)
            : this(roleEnvironment, null, level)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WindowsAzureTraceFactory"/> class.
        /// </summary>
        /// <remarks>The <see cref="WindowsAzureTraceSwitchProvider"/>'s default Windows Azure configuration
        /// setting name is <see cref="WindowsAzureTraceSwitchProvider.DefaultTraceSwitchKey"/>.
        /// The value is <see cref="LogLevel.Error"/>.
        /// </remarks>
        /// <param name="roleEnvironment">The <see cref="IRoleEnvironment"/> instance that will be used to retrieve diagnostics settings.</param>
        /// <param name="traceSwitchProvider">An <see cref="ITraceSwitchProvider"/> instance to provide <see cref="TraceSwitch"/>es for the trace factory to create new <see cref="ITrace"/> instances.</param>
        internal WindowsAzureTraceFactory(IRoleEnvironment roleEnvironment, ITraceSwitchProvider traceSwitchProvider)
            : this(roleEnvironment, traceSwitchProvider, LogLevel.Error)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WindowsAzureTraceFactory"/> class.
        /// </summary>
        /// <remarks>The <see cref="WindowsAzureTraceSwitchProvider"/>'s default Windows Azure configuration
        /// setting name is <see cref="WindowsAzureTraceSwitchProvider.DefaultTraceSwitchKey"/>.
        /// </remarks>
        /// <param name="roleEnvironment">The <see cref="IRoleEnvironment"/> instance that will be used to retrieve diagnostics settings.</param>
        /// <param name="traceSwitchProvider">An <see cref="ITraceSwitchProvider"/> instance to provide <see cref="TraceSwitch"/>es for the trace factory to create new <see cref="ITrace"/> instances.</param>
        /// <param name="defaultLogLevel">The default <see cref="LogLevel"/> if none is specified in Windows Azure Configuration.</param>
        [SuppressMessage(
            "Microsoft.Reliability",
            "CA2000:Dispose objects before losing scope",
            Justification = "Dispose is called on this instance but is done via a variable of a diffrent type.")]
        internal WindowsAzureTraceFactory(IRoleEnvironment roleEnvironment, ITraceSwitchProvider traceSwitchProvider, LogLevel defaultLogLevel)
        {
            // With no provider given, the factory builds a WindowsAzureTraceSwitchProvider that
            // subscribes to role environment changes. The factory then owns it and releases it in
            // Dispose.
            if (traceSwitchProvider == null)
            {
                traceSwitchProvider = new WindowsAzureTraceSwitchProvider(roleEnvironment, defaultLogLevel);
            }

            this.traceSwitchProvider = traceSwitchProvider;

            // The internal trace has to exist before the delegates are set, because Create logs
            // through it on every call. DoCreate is called directly here because the delegates are
            // still unset.
            this.internalTrace = DoCreate(this.GetType(), this.traceSwitchProvider);
            this.internalTrace.Verbose(string.Format(CultureInfo.CurrentCulture, Strings.CreatedInternalTraceForType, this.GetType().FullName));

            // These are method-group conversions to the two overloads. Tests can replace them
            // through the internal setters to control what Create returns.
            this.CreateTraceForType = DoCreate;
            this.CreateTraceForSwitch = DoCreate;
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="WindowsAzureTraceFactory"/> class.
        /// </summary>
        ~WindowsAzureTraceFactory()
        {
            // The finalizer passes false, so the provider is not touched here. A managed object
            // may already have been finalized during collection.
            this.Dispose(false);
        }

        /// <summary>
        /// Gets or sets the delegate method to create a new instance of an <see cref="ITrace"/> implementation for a given type.
        /// </summary>
        /// <value>The delegate method to create a new instance of an <see cref="ITrace"/> implementation for a given type.</value>
        internal Func<Type, ITraceSwitchProvider, ITrace> CreateTraceForType { get; set; }

        /// <summary>
        /// Gets or sets the delegate method to create a new instance of an <see cref="ITrace"/> implementation for a given switch.
        /// </summary>
        /// <value>The delegate method to create a new instance of an <see cref="ITrace"/> implementation for a given switch.</value>
        internal Func<string, ITraceSwitchProvider, ITrace> CreateTraceForSwitch { get; set; }

        /// <summary>
        /// Creates a new instance of an <see cref="ITrace"/> implementation for a given type.
        /// </summary>
        /// <param name="toLogFor">The type to create a <see cref="ITrace"/> for.</param>
        /// <returns>A new instance of an <see cref="ITrace"/> implementation for a given type.</returns>
        public ITrace Create(Type toLogFor)
        {
            // The null check runs before the delegate call so a null type is never handed to the
            // Trace constructor.
            if (toLogFor == null)
            {
                throw new ArgumentNullException("toLogFor");
            }

            ITrace ret = this.CreateTraceForType(toLogFor, this.traceSwitchProvider);
            // Unlike Create(string), this call passes the format and argument separately to
            // Verbose, which formats them.
            this.internalTrace.Verbose(Strings.CreatedTracerForType, toLogFor.FullName);
            return ret;
        }

        /// <summary>
        /// Creates a new instance of an <see cref="ITrace"/> implementation without a switch.
        /// </summary>
        /// <returns>A new instance of an <see cref="ITrace"/> implementation.</returns>
        public ITrace Create()
        {
            // With no switch given, the trace takes the wildcard switch, so it follows the default.
            return this.Create(WindowsAzureTraceSwitchProvider.TraceSwitchWildcard.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Creates a new instance of an <see cref="ITrace"/> implementation for the switch.
        /// </summary>
        /// <param name="switch">The <see cref="TraceSwitch"/> to create an <see cref="ITrace"/> for.</param>
        /// <returns>A new instance of an <see cref="ITrace"/> implementation for the switch.</returns>
        public ITrace Create(string @switch)
        {
            if (@switch == null)
            {
                throw new ArgumentNullException("switch");
            }

            // Whitespace is trimmed so that "  " is rejected as empty and " Foo " and "Foo"
            // resolve to the same cached switch name.
            @switch = @switch.Trim();

            if (string.IsNullOrEmpty(@switch))
            {
                // A blank switch name is out of range rather than null, so callers can tell the
                // two failures apart.
                throw new ArgumentOutOfRangeException("switch");
            }

            var ret = this.CreateTraceForSwitch(@switch, this.traceSwitchProvider);
            this.internalTrace.Verbose(string.Format(CultureInfo.CurrentCulture, Strings.CreatedTracerForType, @switch));

            return ret;
        }

        /// <summary>
        /// Releases all resources used by this <see cref="WindowsAzureTraceFactory"/>.
        /// </summary>
        public void Dispose()
        {
            // The Dispose pattern: release managed resources, then skip the finalizer since
            // nothing is left for it to do.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Creates a new instance of an <see cref="ITrace"/> implementation for a given type.
        /// </summary>
        /// <param name="toLogFor">The type to create a <see cref="ITrace"/> for.</param>
        /// <param name="traceSwitchProvider">An <see cref="ITraceSwitchProvider"/> instance to provide <see cref="TraceSwitch"/>es for the trace factory to create new <see cref="ITrace"/> instances.</param>
        /// <returns>A new instance of an <see cref="ITrace"/> implementation for the type.</returns>
        private static ITrace DoCreate(Type toLogFor, ITraceSwitchProvider traceSwitchProvider)
        {
            return new Trace(toLogFor, traceSwitchProvider);
        }

        /// <summary>
        /// Creates a new instance of an <see cref="ITrace"/> implementation for a given switch.
        /// </summary>
        /// <param name="switch">The <see cref="TraceSwitch"/> to create an <see cref="ITrace"/> for.</param>
        /// <param name="traceSwitchProvider">An <see cref="ITraceSwitchProvider"/> instance to provide <see cref="TraceSwitch"/>es for the trace factory to create new <see cref="ITrace"/> instances.</param>
        /// <returns>A new instance of an <see cref="ITrace"/> implementation for the switch.</returns>
        private static ITrace DoCreate(string @switch, ITraceSwitchProvider traceSwitchProvider)
        {
            return new Trace(@switch, traceSwitchProvider);
        }

        /// <summary>
        /// Releases all resources used by this <see cref="WindowsAzureTraceFactory"/>.
        /// </summary>
        /// <param name="disposing">A <see cref="Boolean"/> value representing that dispose is being called.</param>
        private void Dispose(bool disposing)
        {
            // Repeated Dispose calls are no-ops, so the provider is released at most once.
            if (this.disposed)
            {
                return;
            }

            if (disposing)
            {
                // The provider interface does not require IDisposable. One passed in by a caller
                // is disposed here as well, so it must not be shared past this factory's lifetime.
                var disposableTraceSwitchProvider = this.traceSwitchProvider as IDisposable;
                if (disposableTraceSwitchProvider != null)
                {
                    disposableTraceSwitchProvider.Dispose();
                }
            }

            // This is set even when called from the finalizer, so a later explicit Dispose does
            // nothing.
            this.disposed = true;
        }
    }
}
