/*
 * Tests ListenerForm and AssetApi against a local Python server process. xUnit builds a fresh
 * class instance for each test, so each test gets its own server, which Dispose kills afterwards.
 */
using AssetPrinterListener.Barcode;
using AssetPrinterListener.Sources;
using AssetPrinterListener.StaticSession;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AssetPrinterListener.Tests
{
    public class ListenerTests : IDisposable
    {
        private readonly Process _server = Process.Start(new ProcessStartInfo("python3", "../../../../stubs/server.py 0 user secret A1 B2") { UseShellExecute = false, RedirectStandardOutput = true });

        public ListenerTests()
        {
            // Uses the last space-separated word of the server's first output line as the domain.
            Settings.Domain = _server.StandardOutput.ReadLine().Split(' ').Last();
            Settings.IsSecured = false;
        }

        public void Dispose()
        {
            _server.Kill();
        }

        [Fact]
        public void SecuredDomainIsHttps()
        {
            Settings.IsSecured = true;
            Assert.Equal("https://" + Settings.Domain + "/", Settings.FullDomainProtocol());
        }

        /// <summary>
        /// With "secret", A1 is marked printed, B2's label is printed and no assets remain. With
        /// "wrong", nothing is printed and both stay.
        /// </summary>
        [Theory]
        [InlineData("secret", "A1: A1 is printed", 0)]
        [InlineData("wrong", "A1: Wrong username or password", 2)]
        public void CheckQueuePrintsWhatTheServerMarksPrinted(string password, string expected, int left)
        {
            var output = new StringWriter();
            Console.SetOut(output);
            AuthenticatedAccount.Username = "user";
            AuthenticatedAccount.Password = password;
            SatoPrinter.set_settings(new SATO_CG408_LIB.Settings { FontSize = 12, BarcodeScale = 3, FontPercentageSubText = 70 });
            var form = new ListenerForm();
            form.CheckQueue();
            // Appends the log lines to the captured console text, so one string holds both labels
            // and log lines.
            output.Write(string.Join("\n", form.Controls.OfType<ListBox>().Single().Items.Cast<string>()));
            Assert.Contains(expected, output.ToString());
            Assert.Equal(left == 0, output.ToString().Contains("LABEL B2 font 12 barcode scale 3 sub text 70%"));
            Assert.Equal(left, new AssetApi("user", "secret").GetAssets("user", "secret").Count);
            // Nothing should answer on port 1, so the call must return a failed response rather
            // than throw.
            Settings.Domain = "127.0.0.1:1";
            Assert.False(new AssetApi("user", "secret").UpdatePrinted("A1", "user", "secret").success);
        }
    }
}
