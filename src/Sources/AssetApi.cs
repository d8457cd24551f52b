/*
 * Wraps the two print-queue endpoints of the asset server: one fetches the queued barcode records,
 * the other marks one barcode as printed. Both send credentials as query-string parameters and go
 * through RequestApi, which also adds HTTP Basic authentication using the credentials given to the
 * constructor.
 */
using AssetPrinterListener.StaticSession;
using RestSharp;
using System.Collections.Generic;

namespace AssetPrinterListener.Sources
{
    /// <summary>
    /// Api functionality for Asset algorithm.
    /// </summary>
    internal class AssetApi : RequestApi
    {
        public AssetApi(string username, string password)
        {
            // The base URL is fixed here, so a later change to the domain or protocol takes effect
            // only in a new instance.
            BaseUrl = Settings.FullDomainProtocol();
            _username = username;
            _password = password;
        }

        public List<BarcodeData> GetAssets(string username, string password)
        {
            var request = new RestRequest(Method.GET);
            request.Resource = "/api/printing/queues";
            request.AddParameter("Username", username, ParameterType.QueryString);
            request.AddParameter("Password", password, ParameterType.QueryString);
            return Execute<List<BarcodeData>>(request);
        }

        /// <summary>
        /// The returned success flag comes from the HTTP status code alone, as set by
        /// ExecuteNonResult, not from the body.
        /// </summary>
        public ApiResponse UpdatePrinted(string barcode, string username, string password)
        {
            var request = new RestRequest(Method.GET);
            request.Resource = "/api/printing/queues/update/" + barcode;
            request.AddParameter("Username", username, ParameterType.QueryString);
            request.AddParameter("Password", password, ParameterType.QueryString);
            return ExecuteNonResult(request);
        }

    }
}
