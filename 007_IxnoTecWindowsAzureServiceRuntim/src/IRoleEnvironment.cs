using System;
using Microsoft.WindowsAzure.ServiceRuntime;

namespace IxnoTec.WindowsAzure.ServiceRuntime
{
	/// <summary>
	/// The role environment, so callers can depend on the interface and be tested without the
	/// hosting environment.
	/// </summary>
	public interface IRoleEnvironment
	{
		bool IsAvailable { get; }

		/// <summary>
		/// Returns false when the setting is missing or no role environment is available.
		/// </summary>
		bool TryGetConfigurationSettingValue(string configurationSettingName, out string settingValue);

		event EventHandler<RoleEnvironmentChangingEventArgs> Changing;

		/// <summary>
		/// Raised after the changes apply, so handlers read the new setting values.
		/// </summary>
		event EventHandler<RoleEnvironmentChangedEventArgs> Changed;
	}
}
