/*
 * Shows a window that collects a domain, a secured flag, credentials and label layout values, then
 * polls for assets to print. Start copies the entered values into the static Settings,
 * AuthenticatedAccount and SatoPrinter state, starts a five-second timer and checks once straight
 * away. Each later tick calls CheckQueue again. CheckQueue reads only that static state, so it
 * uses the entered values only after Start has stored them. For each pending barcode it asks the
 * server to mark it printed, prints the label when the server accepts, and logs the outcome.
 */
using AssetPrinterListener.Barcode;
using AssetPrinterListener.Sources;
using AssetPrinterListener.StaticSession;
using System;
using System.Windows.Forms;

namespace AssetPrinterListener
{
    public class ListenerForm : Form
    {
        private readonly TextBox _domain = new TextBox { Text = Settings.Domain };
        private readonly CheckBox _secured = new CheckBox { Text = "Secured", Checked = Settings.IsSecured };
        private readonly TextBox _username = new TextBox();
        private readonly TextBox _password = new TextBox { UseSystemPasswordChar = true };
        private readonly NumericUpDown _fontSize = new NumericUpDown(), _barcodeScale = new NumericUpDown(), _subTextScale = new NumericUpDown();
        private readonly ListBox _log = new ListBox { Dock = DockStyle.Fill };
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and CheckQueue can add to _log
        /// directly.
        /// </summary>
        private readonly Timer _timer = new Timer { Interval = 5000 };

        public ListenerForm()
        {
            Text = "Asset Printer Listener";
            Height = 450;
            var settings = SatoPrinter.get_settings();
            // These NumericUpDown controls keep the default range of 0 to 100, so a stored value
            // above 100 makes this assignment throw.
            _fontSize.Value = settings.FontSize;
            _barcodeScale.Value = settings.BarcodeScale;
            _subTextScale.Value = settings.FontPercentageSubText;

            var start = new Button { Text = "Start" };
            start.Click += Start_Click;
            _timer.Tick += (sender, e) => CheckQueue();

            var fields = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
            fields.Controls.AddRange(new Control[]
            {
                new Label { Text = "Domain" }, _domain, new Label(), _secured,
                new Label { Text = "Username" }, _username, new Label { Text = "Password" }, _password,
                new Label { Text = "Font size" }, _fontSize, new Label { Text = "Barcode scale" }, _barcodeScale,
                new Label { Text = "Sub text %" }, _subTextScale, new Label(), start
            });
            // The Fill list is added before the Top panel, so the panel takes the top strip and
            // the list fills the rest.
            Controls.Add(_log);
            Controls.Add(fields);
        }

        private void Start_Click(object sender, EventArgs e)
        {
            Settings.Domain = _domain.Text;
            Settings.IsSecured = _secured.Checked;
            AuthenticatedAccount.Username = _username.Text;
            AuthenticatedAccount.Password = _password.Text;
            SatoPrinter.set_settings(new SATO_CG408_LIB.Settings
            {
                FontSize = (int)_fontSize.Value,
                BarcodeScale = (int)_barcodeScale.Value,
                FontPercentageSubText = (int)_subTextScale.Value
            });
            _timer.Start();
            CheckQueue();
        }

        internal void CheckQueue()
        {
            try
            {
                string username = AuthenticatedAccount.Username, password = AuthenticatedAccount.Password;
                var api = new AssetApi(username, password);
                foreach (BarcodeData data in api.GetAssets(username, password))
                {
                    // The server is told first; a label prints only when it reports success, and
                    // its message is logged either way.
                    var response = api.UpdatePrinted(data.barcode, username, password);
                    if (response.success)
                        SATO_CG408_LIB.Printer.Print(data.barcode, SatoPrinter.get_settings());
                    _log.Items.Add(data.barcode + ": " + response.message);
                }
            }
            catch (Exception ex)
            {
                // One failure ends the whole batch, but barcodes already handled keep their server
                // update.
                _log.Items.Add(ex.Message);
            }
        }
    }
}
