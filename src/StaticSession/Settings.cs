/*
 * Exposes the server domain and the HTTPS flag kept in the application's user settings. It saves
 * on every assignment and combines the two values into a base URL.
 */
namespace AssetPrinterListener.StaticSession
{
    public static class Settings
    {
        public static string Domain
        {
            get
            {
                return Properties.Settings.Default.Domain;
            }
            set
            {
                Properties.Settings.Default.Domain = value;
                // Because each set saves, assigning both Domain and IsSecured writes the settings
                // twice.
                Properties.Settings.Default.Save();
            }
        }


        public static bool IsSecured
        {
            get
            {
                return Properties.Settings.Default.IsSecured;
            }
            set
            {
                Properties.Settings.Default.IsSecured = value;
                Properties.Settings.Default.Save();
            }
        }

        public static string FullDomainProtocol()
        {
            if (IsSecured)
                return "https://" + Domain + "/";
            else
                return "http://" + Domain + "/";
        }
    }
}
