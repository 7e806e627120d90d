/*
 * Logs in to an update server and downloads update archives, either as one file or as numbered
 * parts. Login sends the credentials through SendAuthRequest to SendRequest, which posts JSON with
 * HttpWebRequest callbacks. On success the returned token is added as a cookie to the static
 * CookieContainer that every instance's handler shares, so later GetAsync calls to that host carry
 * it. DownloadUpdatePart first asks DownloadUpdateInfo for the part count, then fetches each part
 * and reports progress through a callback that can stop the loop. DownloadRequest carries progress
 * or error details to these callbacks.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UpdaterClientStandard
{
    /// <summary>
    /// Authenticated Webclient
    /// </summary>
    public class UpdatehWebClient : HttpClient
    {
        private string URL;
        private string USER;
        private string PASSWORD;
        private string release;
        /// <summary>
        /// Parsed from URL in the constructor; Login uses it as the cookie's URI and takes the
        /// cookie domain from its Host.
        /// </summary>
        private Uri target;

        /// <summary>
        /// Constructor of the class
        /// </summary>
        /// <param name="User">user name</param>
        /// <param name="Password">password</param>
        /// <param name="URLAuth">base url</param>
        /// <param name="release">release</param>
        public UpdatehWebClient(string User, string Password, string URLAuth, string release) : base(new HttpClientHandler()
        {
            CookieContainer = CookieContainer
        })
        {
            URL = URLAuth;
            USER = User;
            PASSWORD = Password;
            this.release = release;
            target = new Uri(URL);
            // Ten minutes, applied to each GetAsync, including part downloads.
            Timeout = new TimeSpan(0, 10, 0);
        }
        /// <summary>
        /// The static initializer runs before any constructor, so every instance's handler gets
        /// this same container, and a token added by one instance's Login is sent by all of them.
        /// </summary>
        public static CookieContainer CookieContainer { get; private set; } = new CookieContainer();

        /// <summary>
        /// Authentication token
        /// </summary>
        public string Auth { get; private set; } = null;
        /// <summary>
        /// Is authenticated?
        /// </summary>
        public bool IsAuthenticate { get; private set; }
        /// <summary>
        /// Authentication finished event (true on success, false on failure)
        /// </summary>
        public Action<bool> AuthCompleteAction { get; set; }
        /// <summary>
        /// Update File Dimension
        /// </summary>
        /// <param name="language">language abbreviation</param>
        /// <param name="resource">resource</param>
        /// <param name="path">path</param>
        public async Task<int> DownloadUpdateInfo(string language = "it", string resource = "DLL", string path = "")
        {
            // Stays -1 when the request, read or parse throws, because the catch below swallows
            // every exception.
            int result = -1;
            try
            {
                // Blocks on .Result until headers arrive; language and resource are appended
                // without escaping.
                using (HttpResponseMessage response = GetAsync(URL + "api/auth/GetDownloadInfo?language=" + language + "&resource=" + resource).Result)
                using (StreamReader reader = new StreamReader(await response.Content.ReadAsStreamAsync(), Encoding.UTF8))
                {
                    // The body is parsed as plain integer text, e.g. "5" gives 5, while a
                    // JSON-quoted "\"5\"" makes Convert throw and the method returns -1.
                    result = Convert.ToInt32(reader.ReadToEnd());
                }
            }
            catch (Exception)
            {
            }
            return result;
        }
        /// <summary>
        /// Downloading update
        /// </summary>
        /// <param name="language">language abbreviation</param>
        /// <param name="resource">resource</param>
        /// <param name="path">path</param>
        /// <param name="action">action</param>
        public async void DownloadUpdate(string language = "it", string resource = "DLL", string path = "", Action<DownloadRequest> action = null)
        {
            // The method is async void, so callers cannot await it, and completion is only visible
            // through action.
            try
            {
                // The whole archive is saved as path\resource.zip, e.g. path "C:\tmp" and resource
                // "DLL" give "C:\tmp\DLL.zip".
                using (HttpResponseMessage response = GetAsync(URL + "api/auth/GetDownloadResources?language=" + language + "&resource=" + resource).Result)
                using (Stream resultStream = await response.Content.ReadAsStreamAsync())
                using (FileStream fs = File.Create(path + "\\" + resource + ".zip", (int)resultStream.Length))
                {
                    // Initialize the bytes array with the stream length and then fill it with data
                    byte[] bytesInStream = new byte[resultStream.Length];
                    resultStream.Read(bytesInStream, 0, bytesInStream.Length);
                    // Use write method to write to the file specified above
                    fs.Write(bytesInStream, 0, bytesInStream.Length);
                }
                // Success is reported with Error null; with no action the caller gets no signal at
                // all.
                if (action != null)
                {
                    action(new DownloadRequest()
                    {
                        Language = language,
                        Resource = resource,
                        Path = path,
                        Error = null
                    });
                }
            }
            catch (Exception ex)
            {
                // Any failure, including file creation, is reported with Error set instead of
                // being rethrown.
                if (action != null)
                {
                    action(new DownloadRequest()
                    {
                        Language = language,
                        Resource = resource,
                        Path = path,
                        Error = ex
                    });
                }
            }
        }
        /// <summary>
        /// Download of updating resource
        /// </summary>
        /// <param name="language">language</param>
        /// <param name="resource">resource</param>
        /// <param name="path">path</param>
        /// <param name="reset">reset partial download</param>
        /// <param name="action">Request of download</param>
        public async Task<int> DownloadUpdatePart(string language = "it", string resource = "DLL", string path = "", bool reset = false, Func<DownloadRequest, Boolean> action = null)
        {
            // Last index attempted, read after the loop to build the final report.
            int counter = 0;
            // Zero unless an earlier partial download is resumed.
            int startFrom = 0;
            // If the info request fails, count is -1, the loop runs no times and -1 is returned.
            int count = await DownloadUpdateInfo(language, resource);
            // The loop runs on a thread-pool thread, where the blocking .Result calls do not hold
            // up the caller.
            await Task.Run(() =>
            {
                if (!reset)
                {
                    // Lists existing resource.* files, drops names containing "zip" and sorts the
                    // rest by name; two-digit padding keeps z01 to z99 in numeric order.
                    var files = Directory.GetFiles(path + "\\", resource + ".*").Where(w=>!w.Contains("zip")).OrderBy(o => o);
                    if (files.Any())
                    {
                        var last = files.Last();
                        // Resumes at the last part's number, e.g. "DLL.z03" becomes ".z03", then
                        // "03", then 3, so part 3 is fetched again and overwritten. A match
                        // without a number, such as "DLL.txt", throws here outside the try and
                        // faults the task.
                        startFrom = Convert.ToInt32(Path.GetExtension(last).Replace(".z", string.Empty));
                    }
                }
                for (int i = startFrom; i < count; i++)
                {
                    counter = i;
                    try
                    {
                        // Index 0 maps to "zip" and index i to "z" plus at least two digits, e.g.
                        // 1 gives "z01", 12 gives "z12" and 100 gives "z100".
                        string extension = i < 1 ? "zip" : "z" + i.ToString().PadLeft(2, '0');
                        string completePath = path + "\\" + resource + "." + extension;

                        using (HttpResponseMessage response = GetAsync(string.Format("{0}api/auth/GetDownloadParts?language={1}&resource={2}&index={3}", URL, language, resource, i)).Result)
                        using (Stream resultStream = response.Content.ReadAsStreamAsync().Result)
                        {
                            // Deletes any earlier copy of this part so it is fully replaced by the
                            // new download.
                            if (File.Exists(completePath))
                            {
                                File.Delete(completePath);
                            }
                            using (FileStream fs = File.Create(completePath, (int)resultStream.Length))
                            {
                                // Initialize the bytes array with the stream length and then fill it with data
                                byte[] bytesInStream = new byte[resultStream.Length];
                                resultStream.Read(bytesInStream, 0, bytesInStream.Length);
                                // Use write method to write to the file specified above
                                fs.Write(bytesInStream, 0, bytesInStream.Length);
                            }
                        }
                        // Called after each part is saved; a true result stops downloading after
                        // this part.
                        if (action != null)
                        {
                            if (action(new DownloadRequest()
                            {
                                Language = language,
                                Resource = resource,
                                Path = path,
                                Index = i,
                                Count = count,
                                Error = null
                            }))
                            {
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed part is reported with Error set; returning false moves on to
                        // the next index and leaves that part missing.
                        if (action != null)
                        {
                            if (action(new DownloadRequest()
                            {
                                Language = language,
                                Resource = resource,
                                Path = path,
                                Index = i,
                                Count = count,
                                Error = ex
                            }))
                            {
                                break;
                            }
                        }
                    }
                }
                // Final report after the loop, whether it ended normally or was stopped by the
                // callback.
                if (action != null)
                {
                    action(new DownloadRequest()
                    {
                        Language = language,
                        Resource = resource,
                        Path = path,
                        Index = counter+1 == count ? count+1 :-1 ,
                        Count = count,
                        Error = null
                    });
                }
            });
            // Returns the part count from DownloadUpdateInfo, not the number of parts downloaded.
            return count;
        }
        /// <summary>
        /// Authentication
        /// </summary>
        public void Login()
        {
            // Returns at once; the outcome reaches AuthCompleteAction later on a callback thread.
            try
            {
                SendAuthRequest<string>((auth, error) =>
                    {
                        if (error == null)
                        {
                            // The token is deserialized as a string, then every backslash and
                            // double quote is removed, e.g. "\"abc\"" becomes abc.
                            Auth = auth.Replace("\\", string.Empty).Replace("\"", string.Empty);
                            // Sent as the .ASPXAUTH cookie to target's host; since the container
                            // is static, every instance sends it.
                            CookieContainer.Add(target, new Cookie(".ASPXAUTH", Auth)
                            {
                                Domain = target.Host
                            });
                            // Only ever set to true; a later failed login does not clear it.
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
                    }, string.Format("{0}api/Auth/AuthCode", URL), "POST", "application/json",
                        new
                        {
                            usr = USER,
                            pwd = PASSWORD,
                            release = this.release
                        });
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Send Authenticate Request
        /// </summary>
        /// <typeparam name="T">Type</typeparam>
        /// <param name="action">Action</param>
        /// <param name="url">Url</param>
        /// <param name="method">Method</param>
        /// <param name="contentType">ContentType</param>
        /// <param name="parameters">Parameters</param>
        public void SendAuthRequest<T>(Action<T, Exception> action, string url, string method, string contentType, params object[] parameters)
        {
            try
            {
                // Exceptions thrown before the asynchronous calls start are swallowed here; later
                // errors reach action instead.
                SendRequest(action, url, target, method, contentType, parameters);
            }
            catch (Exception)
            {
            }
        }        
        /// <summary>
        /// Send Request
        /// </summary>
        /// <typeparam name="T">enter type</typeparam>
        /// <param name="action">response action</param>
        /// <param name="url">request url</param>
        /// <param name="uri">base url</param>
        /// <param name="method">request method</param>
        /// <param name="contentType">type of content</param>
        /// <param name="parameters">parameters</param>
        public static void SendRequest<T>(Action<T, Exception> action, string url, Uri uri, string method, string contentType, params object[] parameters)
        {
            // Holds the request body text that is encoded below.
            dynamic objJson = null;
            string responseString = String.Empty;
            var buff = new StringBuilder();
            // Each parameter is serialized and appended with no separator, so two objects would
            // give "{...}{...}".
            foreach (var item in parameters)
            {
                buff.Append(JsonConvert.SerializeObject(item));
            }

            // A string first parameter is sent raw, without JSON quoting, and any other parameters
            // are ignored; an empty parameters array throws here.
            if (parameters[0] is string)
                objJson = (string)parameters[0];
            else
                objJson = buff.ToString();
            // Encoded before the request starts, so the callback below writes these bytes from its
            // closure.
            byte[] byteArray = Encoding.UTF8.GetBytes(objJson);
            // Create a request using a URL that can receive a post.   
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            // Set the Method property for the request  
            request.Method = method;
            // Set the ContentType property of the WebRequest.
            request.ContentType = contentType;
            // Start the asynchronous operation.
            request.BeginGetRequestStream(new AsyncCallback(postData =>
            {
                // The request comes back as AsyncState because it was passed as the state argument
                // to BeginGetRequestStream.
                HttpWebRequest httpRequest = (HttpWebRequest)postData.AsyncState;
                try
                {
                    // End the operation.
                    Stream postStream = httpRequest.EndGetRequestStream(postData);
                    // Write the data to the request stream.  
                    postStream.Write(byteArray, 0, byteArray.Length);
                    // Close the Stream object.  
                    postStream.Dispose();
                }
                catch (Exception ex)
                {
                    // Reports the write failure and returns, so no response is ever requested.
                    action(default(T), ex);
                    return;
                }
                // Start the asynchronous operation to get the response
                httpRequest.BeginGetResponse(new AsyncCallback(finishWebRequest =>
                {
                    // An HTTP error status makes EndGetResponse throw a WebException, which is
                    // reported through action with default(T).
                    try
                    {
                        // response from the server, its stream and reader closed at the end
                        using (HttpWebResponse response = (HttpWebResponse)((HttpWebRequest)finishWebRequest.AsyncState).EndGetResponse(finishWebRequest))
                        using (Stream streamResponse = response.GetResponseStream())
                        using (StreamReader streamRead = new StreamReader(streamResponse))
                        {
                            responseString = streamRead.ReadToEnd();
                            // The body is deserialized as JSON into T, e.g. T string and body
                            // "\"tok\"" give tok.
                            T responseObject = (T)JsonConvert.DeserializeObject(responseString, typeof(T));
                            action(responseObject, null);
                        }
                    }
                    catch (Exception ex)
                    {
                        action(default(T), ex);
                    }
                }), httpRequest);
            }), request);
        }
    }
    /// <summary>
    /// Payload passed to download callbacks. DownloadUpdate leaves Index and Count at 0; only
    /// DownloadUpdatePart fills them.
    /// </summary>
    public class DownloadRequest
    {
        public string Language { get; set; }
        public string Resource { get; set; }
        public string Path { get; set; }
        /// <summary>
        /// Null on success, otherwise the exception caught for this step.
        /// </summary>
        public Exception Error { get; set; }
        /// <summary>
        /// Part index for per-part reports; the final report holds count plus 1 or -1.
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// The part count returned by DownloadUpdateInfo, which may be -1.
        /// </summary>
        public int Count { get; set; }
    }
}
