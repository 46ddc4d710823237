/*
 * Forwards each member to the SDK's static RoleEnvironment. TryGetConfigurationSettingValue turns
 * an unavailable environment, or a RoleEnvironmentException, into false with a null value.
 */
using System;
using Microsoft.WindowsAzure.ServiceRuntime;

namespace IxnoTec.WindowsAzure.ServiceRuntime
{
	/// <summary>
	/// Adapts the SDK's static RoleEnvironment to IRoleEnvironment.
	/// </summary>
	public class RoleEnvironmentWrapper : IRoleEnvironment
	{
		public bool IsAvailable
		{
			get { return RoleEnvironment.IsAvailable; }
		}

		public bool TryGetConfigurationSettingValue(string configurationSettingName, out string settingValue)
		{
			// An out parameter must be assigned on every path, so it is set first and stays null
			// whenever false is returned.
			settingValue = null;
			if (!RoleEnvironment.IsAvailable)
			{
				return false;
			}

			try
			{
				settingValue = RoleEnvironment.GetConfigurationSettingValue(configurationSettingName);
				return true;
			}
			catch (RoleEnvironmentException)
			{
				return false;
			}
		}

		/// <summary>
		/// Handlers are attached to the static event itself. They therefore stay subscribed after
		/// this wrapper is dropped, until they are removed through any wrapper.
		/// </summary>
		public event EventHandler<RoleEnvironmentChangingEventArgs> Changing
		{
			add { RoleEnvironment.Changing += value; }
			remove { RoleEnvironment.Changing -= value; }
		}

		public event EventHandler<RoleEnvironmentChangedEventArgs> Changed
		{
			add { RoleEnvironment.Changed += value; }
			remove { RoleEnvironment.Changed -= value; }
		}
	}
}
