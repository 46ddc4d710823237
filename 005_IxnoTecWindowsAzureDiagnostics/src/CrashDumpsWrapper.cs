namespace IxnoTec.WindowsAzure.Diagnostics
{
    using IxnoTec.WindowsAzure;
    using IxnoTec.WindowsAzure.ServiceRuntime;
    using Microsoft.WindowsAzure.Diagnostics;

    using Properties;

    /// <summary>
    /// Contains methods for crash dump collection configuration that wraps <see cref="Microsoft.WindowsAzure.Diagnostics.CrashDumps"/>.
    /// </summary>
    public class CrashDumpsWrapper : ICrashDumps
    {
        /// <summary>
        /// Checked on every call, not cached, so availability is read at the moment collection is
        /// requested.
        /// </summary>
        private readonly IRoleEnvironment roleEnvironment;
        private readonly ITrace trace;
          
        /// <summary>
        /// Initializes a new instance of the <see cref="CrashDumpsWrapper"/> class.
        /// </summary>
        /// <param name="traceFactory">This Role's instance of an <see cref="ITraceFactory"/> interface</param>
        /// <param name="roleEnvironment">This Role's instance of an <see cref="IRoleEnvironment"/> interface</param>
        public CrashDumpsWrapper(ITraceFactory traceFactory, IRoleEnvironment roleEnvironment)
        {
            Assumes.NotNull(traceFactory, "traceFactory");
            Assumes.NotNull(roleEnvironment, "roleEnvironment");

            // The trace is keyed by this wrapper's runtime type, so its level comes from switches
            // matching that type name.
            this.trace = traceFactory.Create(this.GetType());

            this.roleEnvironment = roleEnvironment;
        }

        /// <summary>
        /// Starts monitoring process crashes and generates crash dumps.
        /// </summary>
        /// <param name="enableFullDumps">Specifies whether to collect full dumps or mini-dumps.</param>
        public void EnableCollection(bool enableFullDumps)
        {
            // Outside the role environment the SDK call is skipped and only an informational trace
            // records the request. The method returns without error, so callers cannot tell from
            // the result whether collection started.
            if (!this.roleEnvironment.IsAvailable)
            {
                this.trace.Information(Strings.SettingCrashDumpsEnableCollectionNot, enableFullDumps);
                return;
            }

            this.trace.Information(Strings.SettingCrashDumpsEnableCollection, enableFullDumps);
            Microsoft.WindowsAzure.Diagnostics.CrashDumps.EnableCollection(enableFullDumps);
        }

        /// <summary>
        /// Starts monitoring process crashes and generates crash dumps in the specified directory.
        /// </summary>
        /// <param name="directory">The directory to collect crash dumps.</param>
        /// <param name="enableFullDumps">Specifies whether to collect full dumps or mini-dumps.</param>
        public void EnableCollectionToDirectory(string directory, bool enableFullDumps)
        {
            // Same guard as EnableCollection. The directory is logged but not validated here, and
            // is passed through to the SDK as given.
            if (!this.roleEnvironment.IsAvailable)
            {
                this.trace.Information(Strings.SettingCrashDumpsEnableCollectionToDirectoryNot, directory, enableFullDumps);
                return;
            }

            this.trace.Information(Strings.SettingCrashDumpsEnableCollectionToDirectory, directory, enableFullDumps);
            Microsoft.WindowsAzure.Diagnostics.CrashDumps.EnableCollectionToDirectory(directory, enableFullDumps);
        }
    }
}
