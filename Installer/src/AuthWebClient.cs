/*
 * Logs in to an authentication endpoint by posting JSON credentials, then keeps the returned token
 * as an .ASPXAUTH cookie in a static container that later WebClient requests from this class
 * carry. Login gives SendAuthRequest a callback, and SendAuthRequest calls the static SendRequest,
 * which writes the body and reads the response in asynchronous callbacks and deserializes it as T.
 * The callback sets Auth, IsAuthenticate and CookieContainer, then reports success or failure
 * through AuthCompleteAction. GetWebRequest attaches the shared container, so downloads should
 * start only after login has completed.
 */
using System.Threading;
using System.Net;
using System;
using System.Text;
using System.IO;
using Newtonsoft.Json;

namespace Installer
{
    public class AuthWebClient : WebClient
    {
        private Uri target;
        public Action<bool> AuthCompleteAction;
        /// <summary>
        /// Static, so one login's cookie is shared by all instances; until a login succeeds it is
        /// null and requests go out without cookies.
        /// </summary>
        public static CookieContainer CookieContainer { get; private set; }

        public string Auth { get; private set; }

        public bool IsAuthenticate { get; private set; }

        private string URL;
        private string USER;
        private string PASSWORD;
        private bool release;

        /// <summary>
        /// URLauth is both the cookie target and the prefix of the API path, so it needs a trailing
        /// '/' before api/Auth/AuthCode is appended.
        /// </summary>
        public AuthWebClient(string User, string Password, string URLauth,bool release)
        {
            this.URL = URLauth;
            this.USER = User;
            this.PASSWORD = Password;
            this.release = release;
            target = new Uri(this.URL);
        }

        public void Login()
        {
            SendAuthRequest<string>((string auth, Exception error) =>
            {
                if (error == null)
                {
                    // A new container on each success replaces any earlier cookies.
                    CookieContainer = new CookieContainer();

                    // The token arrives JSON-quoted; removing backslashes and quotes turns a value
                    // such as \"abc\" into abc.
                    Auth = auth.Replace("\\", string.Empty).Replace("\"", string.Empty);
                    CookieContainer.Add(target, new Cookie(".ASPXAUTH", Auth) { Domain = target.Host });

                    IsAuthenticate = true;
                    if (AuthCompleteAction != null)
                    {
                        AuthCompleteAction(true);
                    }
                }
                else if (AuthCompleteAction != null)
                {
                    AuthCompleteAction(false);
                }
            }, string.Format("{0}api/Auth/AuthCode", URL), "POST", "application/json", new { Email = USER, Password = PASSWORD, Release = release });
        }

        public void SendAuthRequest<T>(Action<T, Exception> action, string url, string method, string contentType, params object[] parameters)
        {
            // Exceptions thrown while the request is being built are discarded here; errors after
            // the request has started reach the action instead.
            try
            {
                SendRequest<T>(action, url, target, method, contentType, parameters);
            }
            catch { }

        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            // WebClient calls such as DownloadDataAsync go through here, which is how the login
            // cookie reaches downloads; SendRequest builds its own request and does not pass
            // through here.
            var req = ((HttpWebRequest)base.GetWebRequest(address));
            if (CookieContainer != null)
                req.CookieContainer = CookieContainer;
            return req;
        }

        public static void SendRequest<T>(Action<T, Exception> action, String url, Uri uri, String method, String contentType, params object[] parameters)
        {
            dynamic objJson;
            string responseString = string.Empty;
            var buff = new StringBuilder();
            // Each parameter is serialized and concatenated, but a string first parameter is sent
            // as is, so callers can pass prebuilt JSON; at least one parameter is required because
            // parameters[0] is read.
            foreach (var item in parameters)
            {
                buff.Append(JsonConvert.SerializeObject(item));
            }

            if (parameters[0] is string)
            {
                objJson = (string)parameters[0];
            }
            else
            {
                objJson = buff.ToString();
            }
            byte[] byteArray = Encoding.UTF8.GetBytes(objJson);

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.ContentType = contentType;
            request.UserAgent = "wget";
            // Timeout is in milliseconds, so this is 190 seconds.
            request.Timeout = 190000;

            // The request object travels as async state and is recovered in each callback; both
            // callbacks run off the calling thread, so action does too.
            request.BeginGetRequestStream((IAsyncResult asynchronousResult) =>
            {
                HttpWebRequest httpRequest = (HttpWebRequest)asynchronousResult.AsyncState;
                try
                {
                    Stream postStream = httpRequest.EndGetRequestStream(asynchronousResult);

                    postStream.Write(byteArray, 0, byteArray.Length);
                    postStream.Dispose();
                }
                catch (Exception e)
                {
                    // A failure while writing the body reports default(T) and skips the response
                    // stage.
                    action.Invoke(default(T), e);
                    return;
                }

                httpRequest.BeginGetResponse((IAsyncResult responseResult) =>
                {
                    try
                    {
                        HttpWebRequest responseRequest = (HttpWebRequest)responseResult.AsyncState;

                        responseRequest.UserAgent = "wget";
                        responseRequest.Timeout = 190000;
                        using (HttpWebResponse httpResponse = (HttpWebResponse)responseRequest.EndGetResponse(responseResult))
                        using (Stream streamResponse = httpResponse.GetResponseStream())
                        using (StreamReader streamRead = new StreamReader(streamResponse))
                        {
                            responseString = streamRead.ReadToEnd();
                            // The whole body is deserialized as T; when T is string, the body must
                            // be a JSON string literal.
                            T responseObject = (T)JsonConvert.DeserializeObject(responseString, typeof(T));
                            action.Invoke(responseObject, null);
                        }
                    }
                    catch (Exception e)
                    {
                        action.Invoke(default(T), e);
                    }
                }, httpRequest);
            }, request);
        }
    }
}
