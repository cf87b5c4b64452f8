/*
 * Applies per-key string overrides from a configuration dictionary to settings through setters the
 * caller supplies, reading each present value as JSON. The two methods differ only when a key is
 * missing: the override variant passes null so the setter can fall back to its original value,
 * while the update variant leaves the setting untouched.
 */
using Newtonsoft.Json;
using Melvato.Connector.DTO.InterfaceConfiguration;
using System;
using System.Collections.Generic;

namespace Melvato.Connector.Extensions
{
    internal static class ConfigurationExtensions
    {
        /// <summary>
        /// Restricted to value types so the setter can take TConfigValue?; if the stored text is
        /// not valid JSON, JsonConvert throws and the setter is not called.
        /// </summary>
        public static void OverrideConfigurationIfSet<TConfigValue>(this IReadOnlyDictionary<CustomerInterfaceConfigurationKeyV1, string> configValues, CustomerInterfaceConfigurationKeyV1 key, Action<TConfigValue?> updater, Serilog.ILogger _logger)
            where TConfigValue : struct
        {
            if (configValues.TryGetValue(key, out string configValue))
            {
                _logger.Information("Updating {ConfigurationKey} in the interface configuration to an override value", key);
                var deserializedConfig = JsonConvert.DeserializeObject<TConfigValue>(configValue);
                updater(deserializedConfig);
            }
            else
            {
                // Revert this value back to default if it was removed from the configuration overrides
                _logger.Information("Reverting {ConfigurationKey} in the interface configuration to the original interface configuration value", key);
                updater(null);
            }
        }

        /// <summary>
        /// Unlike the override variant, a missing key triggers no call at all, so whatever value
        /// the setter last applied stays in place.
        /// </summary>
        public static void UpdateConfigurationIfSet<TConfigValue>(this IReadOnlyDictionary<CustomerInterfaceConfigurationKeyV1, string> configValues, CustomerInterfaceConfigurationKeyV1 key, Action<TConfigValue> updater, Serilog.ILogger _logger)
        {
            if (configValues.TryGetValue(key, out string configValue))
            {
                _logger.Information("Updating {ConfigurationKey} in the interface configuration to an override value", key);
                var deserializedConfig = JsonConvert.DeserializeObject<TConfigValue>(configValue);
                updater(deserializedConfig);
            }
        }
    }
}
