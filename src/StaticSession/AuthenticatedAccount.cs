namespace AssetPrinterListener.StaticSession
{
    /// <summary>
    /// Cached UserName and Password to access the network server for all future request
    /// so that user don't have to enter username and password everytime.
    /// </summary>
    public static class AuthenticatedAccount
    {
        /// <summary>
        /// Held only in memory for the life of the process, unlike Settings, which are saved.
        /// </summary>
        public static string Username { get; set; }

        public static  string Password { get; set; }
    }
}
