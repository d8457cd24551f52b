/*
 * Holds one barcode value that CheckQueue reads from GetAssets.
 */
namespace AssetPrinterListener.Sources
{
    public class BarcodeData
    {
        public string barcode { get; set; }
    }
}
