/*
 * Result of a call with no data payload: server message and success flag.
 */
namespace AssetPrinterListener.Sources
{
    public class ApiResponse
    {
        public string message { get; set; }

        public bool success { get; set; }
    }
}
