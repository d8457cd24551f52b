/*
 * Copies the three SATO label layout values between a SATO_CG408_LIB.Settings object and the
 * application's persisted user settings, in both directions.
 */
using AssetPrinterListener.Properties;

namespace AssetPrinterListener.Barcode
{
    /// <summary>
    /// Sato printing function help file
    /// </summary>
    public static class SatoPrinter
    {
        public static void set_settings(SATO_CG408_LIB.Settings settings)
        {
            Settings.Default.SATO_FONT_SIZE = settings.FontSize;
            Settings.Default.SATO_BARCODE_SCALE = settings.BarcodeScale;
            Settings.Default.SATO_SUB_TEXT_SCALE = settings.FontPercentageSubText;
            // Save persists all three values together; without it the changes would last only for
            // the current process.
            Settings.Default.Save();
        }

        /// <summary>
        /// Builds a fresh object on each call, so edits to the returned object are not stored until
        /// it is passed back to set_settings.
        /// </summary>
        public static SATO_CG408_LIB.Settings get_settings()
        {
            SATO_CG408_LIB.Settings settings = new SATO_CG408_LIB.Settings();
            settings.FontSize = Settings.Default.SATO_FONT_SIZE;
            settings.BarcodeScale = Settings.Default.SATO_BARCODE_SCALE;
            settings.FontPercentageSubText = Settings.Default.SATO_SUB_TEXT_SCALE;
            return settings;
        }
    }
}
