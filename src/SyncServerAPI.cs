namespace StatProgram
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Web;
    using System.Windows.Forms;
    using System.Xml;
    using Delphi.Configuration;

    /// <summary>
    /// Class to deal with interfacing with the webservice
    /// </summary>
    public static class SyncServerAPI
    {
        #region Communication

        /// <summary>
        /// Communicates with the web service and returns the xml as a string.
        /// </summary>
        /// <param name="compressedData"></param>
        /// <param name="functionName"></param>
        /// <param name="vars"></param>
        /// <returns></returns>
        private static string CommunicateWithWebService(string compressedData,
            string functionName, string vars)
        {
            // Form the url to the service and function we are hitting
            string url = Constants.GetSetting("SyncServer") + "/" + functionName;
            // The URL is the SyncServer setting followed by a slash and the function name.
            WebRequest webReq = WebRequest.Create(url);
            webReq.ContentType = "application/x-www-form-urlencoded";
            webReq.Method = "POST";

            #region Send Data

            // Every value has been URL-encoded, so the body is pure ASCII. ContentLength is
            // therefore its byte count.
            byte[] strVars = Encoding.ASCII.GetBytes(vars);
            webReq.ContentLength = strVars.Length;
            
            // The body is written before the try block, so a failure to connect or send is not
            // caught here.
            Stream str = webReq.GetRequestStream();

            str.Write(strVars, 0, strVars.Length);
            str.Close();

            #endregion

            string answer = string.Empty;

            // Any failure while reading or parsing leaves the answer as an empty string, which
            // callers treat as no data.
            try
            {
                // The response is closed when read, which frees its connection for the next request.
                using (WebResponse response = webReq.GetResponse())
                {
                    StreamReader rdr = new StreamReader(response.GetResponseStream());

                    XmlDocument xDoc = new XmlDocument();
                    // With no resolver, external DTDs and entities in the reply are never fetched.
                    xDoc.XmlResolver = null;

                    xDoc.LoadXml(rdr.ReadToEnd().Trim());

                    // The payload is the text of the document's last top-level node.
                    answer = xDoc.LastChild.InnerText;
                }
            }
            catch
            {
            }
            
            return answer;
        }

        #endregion

        #region Stat Upload

        /// <summary>
        /// Overloaded @see UploadDataToWebService.
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="campusID"></param>
        /// <param name="compressedData"></param>
        /// <param name="functionName"></param>
        /// <returns></returns>
        public static string UploadDataToWebService(string userName, string password,
            Guid campusID, string compressedData, string functionName)
        {
            // DateTime.MinValue is passed through as the since date. In this method it is still
            // sent as sdate.
            return SyncServerAPI.UploadDataToWebService(userName, password, 
                DateTime.MinValue, campusID, compressedData, functionName);
        }

        /// <summary>
        /// Uploads stat data to web service.
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="sinceDate"></param>
        /// <param name="campusID"></param>
        /// <param name="compressedData"></param>
        /// <param name="functionName"></param>
        /// <returns></returns>
        public static string UploadDataToWebService(string userName, string password, 
            DateTime sinceDate, Guid campusID, string compressedData, string functionName)
        {
            StringBuilder sb = new StringBuilder("");
            sb.Append("u=" + HttpUtility.UrlEncode(userName));
            sb.Append("&p=" + HttpUtility.UrlEncode(password));
            sb.Append("&data=" + HttpUtility.UrlEncode(compressedData));
            // sdate is written in the invariant culture, whatever the machine's regional settings.
            sb.Append("&sdate=" + HttpUtility.UrlEncode(sinceDate.ToString(CultureInfo.InvariantCulture)));
            sb.Append("&campusid=" + HttpUtility.UrlEncode(campusID.ToString()));
            return SyncServerAPI.CommunicateWithWebService(compressedData, functionName, sb.ToString());
        }

        #endregion

        #region Stat Download

        /// <summary>
        /// Downloads stat data from the web service.
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="sinceDate"></param>
        /// <param name="campusID"></param>
        /// <param name="statID"></param>
        /// <param name="functionName"></param>
        /// <returns></returns>
        public static string GetDataFromWebService(string userName, string password,
            DateTime sinceDate, Guid campusID, Guid statID, string functionName)
        {
            StringBuilder sb = new StringBuilder("");
            sb.Append("u=" + HttpUtility.UrlEncode(userName));
            sb.Append("&p=" + HttpUtility.UrlEncode(password));

            // DateTime.MinValue stands for no since date. The sdate field is then left out.
            if (!DateTime.MinValue.Equals(sinceDate))
            {
                sb.Append("&sdate=" + HttpUtility.UrlEncode(sinceDate.ToString(CultureInfo.InvariantCulture)));
            }

            // Guid.Empty stands for no stat or no campus. The matching field is then left out.
            if (!Guid.Empty.Equals(statID))
            {
                sb.Append("&statID=" + HttpUtility.UrlEncode(statID.ToString()));
            }

            if (!Guid.Empty.Equals(campusID))
            {
                sb.Append("&campusid=" + HttpUtility.UrlEncode(campusID.ToString()));
            }

            // Downloads send no data field, so the first argument is an empty string.
            return SyncServerAPI.CommunicateWithWebService(string.Empty, functionName, sb.ToString());
        }

        /// <summary>
        /// Overloaded @see GetDataFromWebService.
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="campusID"></param>
        /// <param name="statID"></param>
        /// <param name="functionName"></param>
        /// <returns></returns>
        public static string GetDataFromWebService(string userName, string password,
            Guid campusID, Guid statID, string functionName)
        {
            return SyncServerAPI.GetDataFromWebService(userName, password,
                DateTime.MinValue, campusID, statID, functionName);
        }

        /// <summary>
        /// Overloaded @see GetDataFromWebService.
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="campusID"></param>
        /// <param name="functionName"></param>
        /// <returns></returns>
        public static string GetDataFromWebService(string userName, string password,
            Guid campusID, string functionName)
        {
            return SyncServerAPI.GetDataFromWebService(userName, password,
                DateTime.MinValue, campusID, Guid.Empty, functionName);
        }

        /// <summary>
        /// Overloaded @see GetDataFromWebService.
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="functionName"></param>
        /// <returns></returns>
        public static string GetDataFromWebService(string userName, string password,
            string functionName)
        {
            return SyncServerAPI.GetDataFromWebService(userName, password,
                DateTime.MinValue, Guid.Empty, Guid.Empty, functionName);
        }

        #endregion
    }
}
