/*
 * Declares user-scoped settings with text defaults: domain, secured flag, label font size, barcode
 * scale and sub-text percentage.
 */
using System.Configuration;

namespace AssetPrinterListener.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// One shared instance, so every reader and writer sees the same values.
        /// </summary>
        public static Settings Default { get; } = new Settings();

        [UserScopedSetting, DefaultSettingValue("")]
        public string Domain
        {
            // Each key must match a declared property name or the indexer throws; the cast relies
            // on the declared property type.
            get { return (string)this["Domain"]; }
            set { this["Domain"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool IsSecured
        {
            get { return (bool)this["IsSecured"]; }
            set { this["IsSecured"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("10")]
        public int SATO_FONT_SIZE
        {
            get { return (int)this["SATO_FONT_SIZE"]; }
            set { this["SATO_FONT_SIZE"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("2")]
        public int SATO_BARCODE_SCALE
        {
            get { return (int)this["SATO_BARCODE_SCALE"]; }
            set { this["SATO_BARCODE_SCALE"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("50")]
        public int SATO_SUB_TEXT_SCALE
        {
            get { return (int)this["SATO_SUB_TEXT_SCALE"]; }
            set { this["SATO_SUB_TEXT_SCALE"] = value; }
        }
    }
}
