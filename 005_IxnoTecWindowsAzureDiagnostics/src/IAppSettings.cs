namespace IxnoTec.WindowsAzure.Diagnostics
{
    /// <summary>
    /// Provides access to configuration settings.
    /// </summary>
    public interface IAppSettings
    {
        /// <summary>
        /// Tries to get the value of a configuration setting.
        /// </summary>
        /// <param name="configurationSettingName">The key.</param>
        /// <param name="settingValue">The value.</param>
        /// <returns>True is successful; otherwise, false.</returns>
        bool TryGetConfigurationSettingValue(string configurationSettingName, out string settingValue);
    }
}
