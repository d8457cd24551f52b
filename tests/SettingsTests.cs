using AssetPrinterListener.Barcode;
using AssetPrinterListener.StaticSession;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AssetPrinterListener.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void FullDomainProtocolFollowsIsSecured()
        {
            Settings.Domain = "assets.example:8080";
            Settings.IsSecured = true;
            Assert.Equal("https://assets.example:8080/", Settings.FullDomainProtocol());
            Settings.IsSecured = false;
            Assert.Equal("http://assets.example:8080/", Settings.FullDomainProtocol());
        }

        [Fact]
        public void PrinterSettingsComeBack()
        {
            SatoPrinter.set_settings(new SATO_CG408_LIB.Settings { FontSize = 12, BarcodeScale = 3, FontPercentageSubText = 70 });
            SATO_CG408_LIB.Settings settings = SatoPrinter.get_settings();
            Assert.Equal(new[] { 12, 3, 70 }, new[] { settings.FontSize, settings.BarcodeScale, settings.FontPercentageSubText });
        }
    }
}
