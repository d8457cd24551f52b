// Stand-in for the SATO CG408 label printer's own library, which can't be had here:
// it only holds the label settings.
namespace SATO_CG408_LIB
{
    public class Settings
    {
        public int FontSize { get; set; }

        public int BarcodeScale { get; set; }

        public int FontPercentageSubText { get; set; }
    }
}
