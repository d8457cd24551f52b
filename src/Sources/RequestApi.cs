/*
 * Base class that sends RestSharp requests to BaseUrl with HTTP Basic authentication from the
 * stored username and password. Execute deserializes the body into T and throws when the response
 * carries an error exception, while ExecuteNonResult returns an ApiResponse and reports failure
 * through its success flag. Subclasses must set BaseUrl and the credentials before calling either.
 */
using RestSharp;
using RestSharp.Authenticators;
using RestSharp.Serialization.Json;
using System;
using System.Net;

namespace AssetPrinterListener.Sources
{
    public class RequestApi
    {
        protected string BaseUrl = "";

        protected string _username;
        protected string _password;

        public T Execute<T>(RestRequest request) where T : new()
        {
            var client = new RestClient();
            // new Uri throws if BaseUrl is still empty, so it must be set first.
            client.BaseUrl = new Uri(BaseUrl);

            client.Authenticator = new HttpBasicAuthenticator(_username, _password);


            var response = client.Execute<T>(request);

            Console.WriteLine(response.Content.ToString());
            // An HTTP error status alone does not set ErrorException, so such responses still
            // return response.Data.
            if (response.ErrorException != null)
            {
                throw new ApplicationException("Error retrieving response.  Check inner details for more info.", response.ErrorException);
            }
            return response.Data;
        }

        public ApiResponse ExecuteNonResult(RestRequest request)
        {
            ApiResponse result = new ApiResponse();
            var client = new RestClient();
            client.BaseUrl = new Uri(BaseUrl);
            client.Authenticator = new HttpBasicAuthenticator(_username, _password);


            var response = client.Execute(request);
            Console.WriteLine(response.Content.ToString());

            var deserializer = new JsonDeserializer();
            try
            {
                // If deserialization yields null, the empty ApiResponse is kept, so the caller
                // still gets an object.
                result = deserializer.Deserialize<ApiResponse>(response) ?? result;
            }
            catch (Exception ex)
            {
                // Uses the transport's error message when there is one, otherwise the parse
                // exception's text.
                result.message = response.ErrorMessage ?? ex.Message;
            }

            // This overrides any success value parsed from the body; for example, a 500 response
            // whose body says success true ends as false.
            if (response.StatusCode != HttpStatusCode.OK)
                result.success = false;
            else
                result.success = true;

            return result;
        }

    }
}
