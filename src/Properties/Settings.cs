/*
 * Supplies eight reference colours as twenty-four read-only byte properties, one per channel
 * letter and index 0 to 7, each read from an application-scoped setting with a default. Readers go
 * through the single shared Default instance, either by these properties or by building the key
 * string from letter and index.
 */
using System.Configuration;

namespace NewFieldConverter.Properties
{
    // The reference colours, one application-scoped byte entry per channel and index.
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized serializes access to the settings from several threads and returns the base
        /// type, so the cast is needed.
        /// </summary>
        public static Settings Default { get; } = (Settings) Synchronized(new Settings());

        /// <summary>
        /// The key string must equal the property name, and the unboxing cast needs the stored
        /// value to be a byte, so defaults must stay within 0 to 255; with the defaults index 0 is
        /// (0,240,240).
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("0")] public byte R0 => (byte) this["R0"];
        [ApplicationScopedSetting, DefaultSettingValue("240")] public byte G0 => (byte) this["G0"];
        [ApplicationScopedSetting, DefaultSettingValue("240")] public byte B0 => (byte) this["B0"];
        [ApplicationScopedSetting, DefaultSettingValue("240")] public byte R1 => (byte) this["R1"];
        [ApplicationScopedSetting, DefaultSettingValue("240")] public byte G1 => (byte) this["G1"];
        [ApplicationScopedSetting, DefaultSettingValue("0")] public byte B1 => (byte) this["B1"];
        [ApplicationScopedSetting, DefaultSettingValue("160")] public byte R2 => (byte) this["R2"];
        [ApplicationScopedSetting, DefaultSettingValue("0")] public byte G2 => (byte) this["G2"];
        [ApplicationScopedSetting, DefaultSettingValue("240")] public byte B2 => (byte) this["B2"];
        [ApplicationScopedSetting, DefaultSettingValue("0")] public byte R3 => (byte) this["R3"];
        [ApplicationScopedSetting, DefaultSettingValue("240")] public byte G3 => (byte) this["G3"];
        [ApplicationScopedSetting, DefaultSettingValue("0")] public byte B3 => (byte) this["B3"];
        [ApplicationScopedSetting, DefaultSettingValue("240")] public byte R4 => (byte) this["R4"];
        [ApplicationScopedSetting, DefaultSettingValue("0")] public byte G4 => (byte) this["G4"];
        [ApplicationScopedSetting, DefaultSettingValue("0")] public byte B4 => (byte) this["B4"];
        [ApplicationScopedSetting, DefaultSettingValue("0")] public byte R5 => (byte) this["R5"];
        [ApplicationScopedSetting, DefaultSettingValue("0")] public byte G5 => (byte) this["G5"];
        [ApplicationScopedSetting, DefaultSettingValue("240")] public byte B5 => (byte) this["B5"];
        [ApplicationScopedSetting, DefaultSettingValue("240")] public byte R6 => (byte) this["R6"];
        [ApplicationScopedSetting, DefaultSettingValue("160")] public byte G6 => (byte) this["G6"];
        [ApplicationScopedSetting, DefaultSettingValue("0")] public byte B6 => (byte) this["B6"];
        /// <summary>
        /// Index 7 defaults to (128,128,128), the only default with three equal channels.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("128")] public byte R7 => (byte) this["R7"];
        [ApplicationScopedSetting, DefaultSettingValue("128")] public byte G7 => (byte) this["G7"];
        [ApplicationScopedSetting, DefaultSettingValue("128")] public byte B7 => (byte) this["B7"];
    }
}
