/*
 * Starts the application by running ListenerForm on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace AssetPrinterListener
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.Run(new ListenerForm());
        }
    }
}
