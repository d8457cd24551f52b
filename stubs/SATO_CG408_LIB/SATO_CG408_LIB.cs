// Stand-in for the SATO CG408 printer's library (the device can't be had here): labels go to standard output.
using System;

namespace SATO_CG408_LIB
{
    public class Settings
    {
        public int FontSize { get; set; }

        public int BarcodeScale { get; set; }

        public int FontPercentageSubText { get; set; }
    }

    public static class Printer
    {
        public static void Print(string barcode, Settings settings)
        {
            Console.WriteLine("LABEL {0} font {1} barcode scale {2} sub text {3}%", barcode, settings.FontSize, settings.BarcodeScale, settings.FontPercentageSubText);
        }
    }
}
