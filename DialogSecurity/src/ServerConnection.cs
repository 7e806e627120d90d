using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Text;

namespace DialogSecurity
{
    /*
     * Requests to the registration and activation server
     */
    public class ServerConnection
    {
        public enum ServerRequestType
        {
            Activation,
            REGISTRATION,
            UPDATE
        }

        private static string serverAddress = "https://www.registration-server.example/";

        /*
         * Posts the fields and returns the server's answer, or null when there is none
         */
        public static string sendServerRequest(Dictionary<string, string> fields, ServerRequestType type)
        {
            NameValueCollection values = new NameValueCollection();

            foreach (KeyValuePair<string, string> field in fields)
            {
                values.Add(field.Key, field.Value);
            }

            try
            {
                using (WebClient client = new WebClient())
                {
                    return Encoding.UTF8.GetString(client.UploadValues(serverAddress + "api/" + type.ToString(), values));
                }
            }
            catch (WebException)
            {
                return null;
            }
        }

        /*
         * Turns a refusal code into a message; any other answer is returned as it is
         */
        public static string parseResponse(string response, ServerRequestType type)
        {
            if (string.IsNullOrEmpty(response))
            {
                return "The " + type.ToString().ToLower() + " server did not answer.";
            }

            switch (response)
            {
                case "SERIAL_NOT_VALID":
                    return "The serial code is not valid.";
                case "SERIAL_ALREADY_USED":
                    return "The serial code has already been registered.";
            }

            return response;
        }

        public static bool IsInternetConnected()
        {
            try
            {
                WebRequest request = WebRequest.Create(serverAddress);
                request.Timeout = 5000;

                using (request.GetResponse())
                {
                    return true;
                }
            }
            catch (WebException e)
            {
                /* Any answer, even an error page, means the server is reachable */
                return e.Response != null;
            }
        }
    }
}
