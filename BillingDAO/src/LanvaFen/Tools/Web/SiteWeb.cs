using System;
using System.Linq;
using System.Net;
using System.Text;
using System.IO;

namespace LanvaFen.Tools.Web
{
    public class HttpClient
    {
        #region Fields

        /// <summary>
        /// Used twice in every upload: as the boundary parameter of the Content-Type header and as
        /// the literal line written before and after each part of the body.
        /// </summary>
        private const string boundary = "--AaB03x";
        /// <summary>
        /// Set by every constructor and never null afterwards, because a no-op writer replaces a
        /// missing one, so the logging calls need no null check.
        /// </summary>
        private ILogWriter logWriter;

        #endregion

        #region Properties

        /// <summary>
        /// Read by GetWebProxy on every request; when false the system default proxy is used with
        /// the default network credentials.
        /// </summary>
        public bool UseProxy { get; set; }
        public string ProxyUrl { get; set; }
        public string ProxyLogin { get; set; }
        public string ProxyPassword { get; set; }
        /// <summary>
        /// Server credentials, sent only when both Login and Password are non-empty; otherwise
        /// GetCredentials falls back to the process account's default credentials.
        /// </summary>
        public string Login { get; set; }
        public string Password { get; set; }

        #endregion

        #region Constructors

        public HttpClient()
        {
            // ServicePointManager.Expect100Continue is process-wide, so constructing any client
            // switches off the 100-Continue handshake for every later request in the process, not
            // only for this instance.
            ServicePointManager.Expect100Continue = false;
            UseProxy = false;
            logWriter = new NullLogWriter();
        }

        public HttpClient(ILogWriter logWriter)
        {
            ServicePointManager.Expect100Continue = false;
            UseProxy = false;
            // A null writer is replaced by a no-op writer, so the constructor's caller may pass
            // null to turn logging off.
            this.logWriter = logWriter ?? new NullLogWriter();
        }

        public HttpClient(string login, string password)
            : this()
        {
            Login = login;
            Password = password;
        }

        public HttpClient(string login, string password, string proxyUrl, string proxyLogin, string proxyPassword)
            : this(login, password)
        {
            ProxyUrl = proxyUrl;
            ProxyLogin = proxyLogin;
            ProxyPassword = proxyPassword;
            // The proxy is switched on only when both the proxy URL and the proxy login are
            // non-empty; an empty proxy password is allowed. For example, a URL with an empty
            // login leaves UseProxy false.
            UseProxy = !string.IsNullOrEmpty(ProxyUrl) && !string.IsNullOrEmpty(proxyLogin);
        }

        #endregion

        #region Requests

        /// <summary>
        /// Uses MimeType.Text, which makes FormatUrl point the URL at index.asp.
        /// </summary>
        public HttpResult CallService(string url, string service, string method, string inputFile, string outputFile, string attachmentFile)
        {
            return CallService(url, service, method, inputFile, outputFile, attachmentFile, MimeType.Text);
        }

        public HttpResult CallService(string url, string service, string method, string inputFile, string outputFile, string attachmentFile, MimeType mimeType)
        {
            var _url = string.Format("{0}?service={1}_{2}", FormatUrl(url, mimeType), service, method);
            Stream requestStream = null;
            StreamReader reader = null;
            HttpWebResponse response = null;
            HttpResult result;
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(new Uri(_url));
                request.Method = "POST";
                // The proxy is chosen from the URL as passed in, not from the formatted one built
                // above.
                request.Proxy = GetWebProxy(url);
                request.Credentials = GetCredentials(Login, Password);
                request.ContentType = string.Format("multipart/form-data, boundary={0}", boundary);
                requestStream = request.GetRequestStream();
                var stringToWrite = new StringBuilder();
                stringToWrite.Append(boundary);
                stringToWrite.AppendLine();
                // The filename sent is the inputFile path exactly as the caller gave it.
                stringToWrite.AppendFormat("Content-Disposition: attachment; name=\"FILE1\"; filename=\"{0}\"", inputFile);
                stringToWrite.AppendLine();
                stringToWrite.Append("Content-Type: text/plain");
                stringToWrite.AppendLine();
                stringToWrite.AppendLine();
                // The input file is read as text and re-encoded as UTF-8 below, so its content
                // goes out as UTF-8 whatever encoding the file was read with.
                stringToWrite.Append(File.ReadAllText(inputFile));
                stringToWrite.AppendLine();
                stringToWrite.Append(boundary);
                var buffer = Encoding.UTF8.GetBytes(stringToWrite.ToString());
                int totalContentLength = buffer.Length;
                requestStream.Write(buffer, 0, buffer.Length);
                // The second part is written only when an attachment path is given; without it the
                // body holds just the text part.
                if (!string.IsNullOrEmpty(attachmentFile))
                {
                    var stringToWriteAttachment = new StringBuilder();
                    stringToWriteAttachment.AppendLine();
                    stringToWriteAttachment.AppendFormat("Content-Disposition: attachment; name=\"FILE2\"; filename=\"{0}\"", attachmentFile);
                    stringToWriteAttachment.AppendLine();
                    stringToWriteAttachment.Append("Content-Transfer-Encoding: binary");
                    stringToWriteAttachment.AppendLine();
                    stringToWriteAttachment.Append("Content-Type: application/gzip");
                    stringToWriteAttachment.AppendLine();
                    stringToWriteAttachment.AppendLine();
                    buffer = Encoding.UTF8.GetBytes(stringToWriteAttachment.ToString());
                    totalContentLength += buffer.Length;
                    requestStream.Write(buffer, 0, buffer.Length);
                    // The attachment is copied as raw bytes with no text encoding, matching the
                    // binary transfer encoding declared above.
                    var attachmentBytes = File.ReadAllBytes(attachmentFile);
                    totalContentLength += attachmentBytes.Length;
                    requestStream.Write(attachmentBytes, 0, attachmentBytes.Length);
                    stringToWriteAttachment = new StringBuilder();
                    stringToWriteAttachment.AppendLine();
                    stringToWriteAttachment.Append(boundary);
                    buffer = Encoding.UTF8.GetBytes(stringToWriteAttachment.ToString());
                    totalContentLength += buffer.Length;
                    requestStream.Write(buffer, 0, buffer.Length);
                }

                // The request stream must be closed before GetResponse, or the body is not
                // finished and the response cannot be read.
                requestStream.Close();
                response = (HttpWebResponse)request.GetResponse();
                // The response stream reuses the requestStream variable, so the finally block
                // closes whichever stream is open at that point.
                requestStream = response.GetResponseStream();
                reader = new StreamReader(requestStream);
                var response2 = reader.ReadToEnd();
                // The response text overwrites outputFile and is also returned in Result.
                File.WriteAllText(outputFile, response2);
                result = new HttpResult();
                result.Result = response2;
                result.StatusCode = Convert.ToInt32(response.StatusCode);
                result.Status = HttpResultStatus.Success;
            }
            catch (Exception ex)
            {
                // This method does not write to the log writer, on success or on failure.
                result = HandleException(ex);
            }
            finally
            {
                // Runs on success and on failure; each object is closed only if it was created
                // before the call ended.
                if (reader != null) reader.Close();
                if (requestStream != null) requestStream.Close();
                if (response != null) response.Close();
            }
            return result;
        }

        public HttpResult PostDataFile(string url, string inputFile, string attachmentFile, string outputFile)
        {
            HttpResult result;
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(new Uri(FormatUrl(url)));
                request.Method = "POST";
                request.Proxy = GetWebProxy(url);
                request.Credentials = GetCredentials(Login, Password);
                request.ContentType = string.Format("multipart/form-data, boundary={0}", boundary);
                var requestStream = request.GetRequestStream();
                var stringToWrite = new StringBuilder();
                stringToWrite.Append(boundary);
                stringToWrite.AppendLine();
                stringToWrite.AppendFormat("Content-Disposition: attachment; name=\"FILE1\"; filename=\"{0}\"", inputFile);
                stringToWrite.AppendLine();
                stringToWrite.Append("Content-Type: text/plain");
                stringToWrite.AppendLine();
                stringToWrite.AppendLine();
                stringToWrite.Append(File.ReadAllText(inputFile));
                stringToWrite.AppendLine();
                stringToWrite.Append(boundary);
                var buffer = Encoding.UTF8.GetBytes(stringToWrite.ToString());
                var totalContentLength = buffer.Length;
                requestStream.Write(buffer, 0, buffer.Length);
                if (!string.IsNullOrEmpty(attachmentFile))
                {
                    stringToWrite = new StringBuilder();
                    stringToWrite.AppendLine();
                    stringToWrite.AppendFormat("Content-Disposition: attachment; name=\"FILE2\"; filename=\"{0}\"", attachmentFile);
                    stringToWrite.AppendLine();
                    stringToWrite.Append("Content-Transfer-Encoding: binary");
                    stringToWrite.AppendLine();
                    // The attachment here is declared as application/zip, while CallService
                    // declares application/gzip.
                    stringToWrite.Append("Content-Type: application/zip");
                    stringToWrite.AppendLine();
                    stringToWrite.AppendLine();
                    buffer = Encoding.UTF8.GetBytes(stringToWrite.ToString());
                    totalContentLength += buffer.Length;
                    requestStream.Write(buffer, 0, buffer.Length);
                    var attachmentBytes = File.ReadAllBytes(attachmentFile);
                    totalContentLength += attachmentBytes.Length;
                    requestStream.Write(attachmentBytes, 0, attachmentBytes.Length);

                    stringToWrite = new StringBuilder();
                    stringToWrite.AppendLine();
                    stringToWrite.Append(boundary);
                    buffer = Encoding.UTF8.GetBytes(stringToWrite.ToString());
                    totalContentLength += buffer.Length;
                    requestStream.Write(buffer, 0, buffer.Length);
                }

                requestStream.Close();
                result = new HttpResult();
                // Result holds the output file path, not the response body; the body goes only to
                // the file.
                result.Result = outputFile;
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    result.StatusCode = Convert.ToInt32(response.StatusCode);
                    // Only a positive declared length leads to the copy; when the length is zero
                    // or unknown (-1), no output file is created or overwritten.
                    if (response.ContentLength > 0)
                    {
                        using (requestStream = response.GetResponseStream())
                        {
                            // FileMode.Create makes an empty file or truncates an existing one
                            // before the body is written.
                            using (FileStream inputFileStream = new FileStream(outputFile, FileMode.Create, FileAccess.Write))
                            {
                                byte[] writeBytes = new byte[1024];
                                int readBytesCount;
                                // Copies in 1024-byte chunks and writes only the count actually
                                // read, so a final short chunk of, say, 300 bytes is written as
                                // 300 bytes.
                                while ((readBytesCount = requestStream.Read(writeBytes, 0, 1024)) > 0)
                                {
                                    inputFileStream.Write(writeBytes, 0, readBytesCount);
                                }
                            }
                        }
                    }
                }

                result.Status = HttpResultStatus.Success;
            }
            catch (Exception e)
            {
                result = HandleException(e);
            }

            // Runs after success or failure; a failed call logs the status code chosen by
            // HandleException, such as 500.
            logWriter.Write("PostDataFile", LogPrio.Debug, string.Format("{0} {1}", url, result.StatusCode));
            logWriter.Flush();
            return result;
        }

        public HttpResult GetDataFile(string url, string outputFile)
        {
            HttpResult result;
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(new Uri(FormatUrl(url)));
                // HttpMethod.GET.ToString() gives "GET", the verb the server expects.
                request.Method = HttpMethod.GET.ToString();
                request.Proxy = GetWebProxy(url);
                request.Credentials = GetCredentials(Login, Password);
                result = new HttpResult();
                // As in PostDataFile, Result holds the path of the written file, not the body.
                result.Result = outputFile;
                using (WebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    result.StatusCode = Convert.ToInt32(((HttpWebResponse)response).StatusCode);
                    // ContentLength is -1 when the server sends no length. The body is then
                    // read until the stream ends.
                    if (response.ContentLength != 0)
                    {
                        using (Stream readStream = response.GetResponseStream())
                        {
                            using (FileStream inputFileStream = new FileStream(outputFile, FileMode.Create, FileAccess.Write))
                            {
                                byte[] writeBytes = new byte[1024];
                                int readBytesCount;
                                while ((readBytesCount = readStream.Read(writeBytes, 0, 1024)) > 0)
                                {
                                    inputFileStream.Write(writeBytes, 0, readBytesCount);
                                }
                            }
                        }
                    }
                }

                result.Status = HttpResultStatus.Success;
            }
            catch (Exception e)
            {
                result = HandleException(e);
            }
            logWriter.Write("GetDataFile", LogPrio.Debug, string.Format("{0} {1}", url, result.StatusCode));
            logWriter.Flush();
            return result;
        }

        public HttpResult GetData(string url)
        {
            // Delegates to SendRequest without a body; DeleteData below does the same with DELETE.
            return SendRequest(url, HttpMethod.GET);
        }

        public HttpResult DeleteData(string url)
        {
            return SendRequest(url, HttpMethod.DELETE);
        }

        public HttpResult SendRequest(string url, HttpMethod method)
        {
            Stream requestStream = null;
            StreamReader reader = null;
            HttpWebResponse response = null;

            HttpResult result;
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(new Uri(FormatUrl(url)));
                // The enum member name becomes the HTTP verb, so HttpMethod names must match verbs
                // exactly, as GET and DELETE do.
                request.Method = method.ToString();
                request.Proxy = GetWebProxy(url);
                request.Credentials = GetCredentials(Login, Password);

                response = (HttpWebResponse)request.GetResponse();
                requestStream = response.GetResponseStream();

                reader = new StreamReader(requestStream);
                var responseXml = reader.ReadToEnd();

                result = new HttpResult();
                result.Result = responseXml;
                result.Status = HttpResultStatus.Success;
                result.StatusCode = Convert.ToInt32(response.StatusCode);

                // On success the method returns here, so the log lines after the finally block run
                // only after a failure.
                return result;
            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }
            finally
            {
                if (reader != null) reader.Close();
                if (requestStream != null) requestStream.Close();
                if (response != null) response.Close();
            }

            // The format puts the status code before the method, giving for example "host/items
            // 404 GET".
            logWriter.Write("SendRequest", LogPrio.Debug, string.Format("{0} {2} {1}", url, method.ToString(), result.StatusCode));
            logWriter.Flush();
            return result;
        }

        public HttpResult PostData(string url, string data, MimeType type)
        {
            return SendRequest(url, HttpMethod.POST, data, type);
        }

        public HttpResult PutData(string url, string data, MimeType type)
        {
            return SendRequest(url, HttpMethod.PUT, data, type);
        }

        public HttpResult SendRequest(string url, HttpMethod method, string data, MimeType type)
        {
            Stream requestStream = null;
            StreamReader reader = null;
            HttpWebResponse response = null;

            HttpResult result;
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(new Uri(FormatUrl(url)));
                request.Method = method.ToString();
                request.Proxy = GetWebProxy(url);
                request.Credentials = GetCredentials(Login, Password);

                // A null data string makes GetBytes throw, which the catch turns into a failed
                // result with status 500.
                var buffer = Encoding.UTF8.GetBytes(data);
                // MimeType values other than Text and Xml give a null content type, so the request
                // carries no Content-Type header.
                request.ContentType = GetContentType(type);
                // The length is the UTF-8 byte count, not the character count; for example, "é"
                // gives 2, not 1.
                request.ContentLength = Convert.ToInt64(buffer.Length);
                requestStream = request.GetRequestStream();
                requestStream.Write(buffer, 0, buffer.Length);
                // The body must be complete before GetResponse; the variable is reused for the
                // response stream so the finally block closes it.
                requestStream.Close();

                response = (HttpWebResponse)request.GetResponse();
                requestStream = response.GetResponseStream();

                reader = new StreamReader(requestStream);
                var responseXml = reader.ReadToEnd();

                result = new HttpResult();
                result.Result = responseXml;
                result.StatusCode = Convert.ToInt32(response.StatusCode);
                result.Status = HttpResultStatus.Success;

                return result;
            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }
            finally
            {
                if (reader != null) reader.Close();
                if (requestStream != null) requestStream.Close();
                if (response != null) response.Close();
            }
            logWriter.Write("SendRequest", LogPrio.Debug, string.Format("{0} {2} {1}", url, method.ToString(), result.StatusCode));
            logWriter.Flush();
            return result;
        }

        #endregion

        #region Default

        private string FormatUrl(string url)
        {
            if (!url.StartsWith("http://") && !url.StartsWith("https://")) return "http://" + url;
            return url;
        }

        private string FormatUrl(string url, MimeType mimeType)
        {
            var ret = url;
            // When the scheme is missing, it is added before the page-name swap below.
            if (!ret.StartsWith("http://") && !ret.StartsWith("https://")) ret = "http://" + ret;
            // Text maps "indexXml.asp" to "index.asp" and Xml maps "index.asp" to "indexXml.asp";
            // "indexXml.asp" does not contain "index.asp", so Xml leaves an already-XML URL
            // unchanged. Other MimeType values keep the page name.
            if (mimeType == MimeType.Text) ret = ret.Replace("indexXml.asp", "index.asp");
            else if (mimeType == MimeType.Xml) ret = ret.Replace("index.asp", "indexXml.asp");

            return ret;
        }

        private string GetContentType(MimeType type)
        {
            // Feeds request.ContentType in SendRequest; null is returned for any other MimeType.
            if (type == MimeType.Text) return "text/plain";
            if (type == MimeType.Xml) return "application/xml";
            return null;
        }

        private IWebProxy GetWebProxy(string url, bool useProxy, string urlProxy, string proxyLogin, string proxyPwd)
        {
            // Without a configured proxy, the system default proxy is used with the current user's
            // network credentials.
            if (!useProxy)
            {
                IWebProxy nuWebProxy = WebRequest.DefaultWebProxy;
                // This sets credentials on the shared default proxy object, so the change is
                // visible to other requests in the process that use it.
                nuWebProxy.Credentials = CredentialCache.DefaultNetworkCredentials;
                return nuWebProxy;
            }

            if (!string.IsNullOrEmpty(urlProxy))
            {
                string username = proxyLogin;
                string domainName = null;
                var monProxy = new WebProxy(urlProxy);
                if (username.Length > 0)
                {
                    if (username.Contains("\\"))
                    {
                        int slash = username.IndexOf("\\");
                        domainName = username.Substring(0, slash);
                        username = username.Substring(slash + 1);
                    }

                    if (!string.IsNullOrEmpty(domainName)) monProxy.Credentials = new System.Net.NetworkCredential(username, proxyPwd, domainName);
                    else monProxy.Credentials = new System.Net.NetworkCredential(username, proxyPwd);
                }
                else monProxy.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // Set to false so that local addresses also go through the configured proxy.
                monProxy.BypassProxyOnLocal = false;
                return monProxy;
            }
            else
            {
                // Reached when UseProxy is true but no proxy URL is set; a throwaway request
                // supplies the default proxy for this URL, which then gets the default network
                // credentials.
                var reqTmp = (HttpWebRequest)WebRequest.Create(url);
                reqTmp.Proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
                return reqTmp.Proxy;
            }
        }

        private IWebProxy GetWebProxy(string url)
        {
            return GetWebProxy(url, UseProxy, ProxyUrl, ProxyLogin, ProxyPassword);
        }

        private ICredentials GetCredentials(string login, string password)
        {
            // Both values must be non-empty; for example, login "x" with an empty password falls
            // back to the default credentials.
            if (!string.IsNullOrEmpty(login) && !string.IsNullOrEmpty(password))
            {
                return new NetworkCredential(login, password);
            }

            return CredentialCache.DefaultCredentials;
        }

        #endregion

        #region HandleException

        private HttpResult HandleException(Exception ex)
        {
            var httpResult = new HttpResult();

            // Only one level is unwrapped: the inner exception is stored when there is one,
            // otherwise the exception itself.
            if (ex.InnerException != null)
                httpResult.Exception = ex.InnerException;
            else
                httpResult.Exception = ex;

            httpResult.Status = HttpResultStatus.Failed;
            // 500 stays the code for every failure that carries no HTTP response, such as a
            // timeout, a name lookup failure or a file error.
            httpResult.StatusCode = 500;

            if (ex is WebException)
            {
                var exc = (WebException)ex;
                // Only a protocol error carries a server response; its real status code, for
                // example 404, replaces the default 500.
                if (exc.Status == WebExceptionStatus.ProtocolError)
                {
                    var resp = exc.Response;
                    if (resp is HttpWebResponse)
                    {
                        var httpResponse = (HttpWebResponse)resp;
                        var content = new StreamReader(httpResponse.GetResponseStream()).ReadToEnd();
                        httpResult.StatusCode = Convert.ToInt32(httpResponse.StatusCode);
                    }
                }
            }
            return httpResult;
        }

        #endregion
    }

    public class HttpResult
    {
        #region Properties

        /// <summary>
        /// These three are single shared objects per process, created in the static constructor,
        /// each with only Status set.
        /// </summary>
        public static HttpResult None { get; set; }

        public static HttpResult Success { get; set; }

        public static HttpResult Failed { get; set; }

        public HttpResultStatus Status { get; set; }

        public int StatusCode { get; set; }

        public string Result { get; set; }

        public Exception Exception { get; set; }

        #endregion

        /// <summary>
        /// StatusCode stays 0 and Result and Exception stay null on the shared instances; only
        /// Status differs between them.
        /// </summary>
        static HttpResult()
        {
            None = new HttpResult
            {
                Status = HttpResultStatus.None
            };

            Success = new HttpResult
            {
                Status = HttpResultStatus.Success
            };

            Failed = new HttpResult
            {
                Status = HttpResultStatus.Failed
            };
        }

        public HttpResult()
        {
        }
    }
}
