using AssetPrinterListener.Barcode;
using AssetPrinterListener.StaticSession;
using System;
using System.Windows.Forms;

namespace AssetPrinterListener
{
    /// <summary>
    /// Main window: server address, login and label settings, and the log of the printing queue.
    /// </summary>
    public class ListenerForm : Form
    {
        private readonly TextBox _domain = new TextBox { Text = Settings.Domain };
        private readonly CheckBox _secured = new CheckBox { Text = "Secured", Checked = Settings.IsSecured };
        private readonly TextBox _username = new TextBox();
        private readonly TextBox _password = new TextBox { UseSystemPasswordChar = true };
        private readonly NumericUpDown _fontSize = new NumericUpDown();
        private readonly NumericUpDown _barcodeScale = new NumericUpDown();
        private readonly NumericUpDown _subTextScale = new NumericUpDown();
        private readonly ListBox _log = new ListBox { Dock = DockStyle.Fill };

        public ListenerForm()
        {
            Text = "Asset Printer Listener";
            Height = 450;
            SATO_CG408_LIB.Settings settings = SatoPrinter.get_settings();
            _fontSize.Value = settings.FontSize;
            _barcodeScale.Value = settings.BarcodeScale;
            _subTextScale.Value = settings.FontPercentageSubText;

            var start = new Button { Text = "Start" };
            start.Click += Start_Click;

            var fields = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
            AddField(fields, "Domain", _domain);
            AddField(fields, "", _secured);
            AddField(fields, "Username", _username);
            AddField(fields, "Password", _password);
            AddField(fields, "Font size", _fontSize);
            AddField(fields, "Barcode scale", _barcodeScale);
            AddField(fields, "Sub text %", _subTextScale);
            AddField(fields, "", start);
            Controls.Add(_log);
            Controls.Add(fields);
        }

        private static void AddField(TableLayoutPanel fields, string label, Control control)
        {
            fields.Controls.Add(new Label { Text = label, AutoSize = true });
            fields.Controls.Add(control);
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
        }
    }
}
