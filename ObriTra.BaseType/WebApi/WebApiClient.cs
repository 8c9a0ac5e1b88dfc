/*
 * Sends HTTP requests through HttpWebRequest and returns the response body as text. GET responses
 * are read as UTF-8. POST sends a UTF-8 JSON body with its byte count as ContentLength. The three
 * methods report failure differently: SendData_Get lets exceptions reach the caller, SendData_Post
 * returns null, and HttpRequest returns false along with the error text.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Text;

namespace ObriTra.BaseType.WebApi
{
    public class WebApiClient
    {
        public string SendData_Get(string URL)
        {
            // There is no try here, so network errors and error status codes reach the caller as a
            // WebException.
            HttpWebRequest pGetRequest = (HttpWebRequest)WebRequest.Create(URL);
            pGetRequest.ContentType = "application/x-www-form-urlencoded";
            pGetRequest.Method = "GET";
            using HttpWebResponse pResponse = (HttpWebResponse)pGetRequest.GetResponse();
            using StreamReader pReader = new StreamReader(pResponse.GetResponseStream(), Encoding.UTF8);
            string result = pReader.ReadToEnd();
            pResponse.Close();
            pReader.Close();
            return result;
        }
        public string SendData_Post(string URL, string Data, Dictionary<string, string> HeadValueDic = null)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(URL);
            request.ContentType = "application/json";
            request.Method = "POST";
            // Headers are added before the body is written, because they cannot be changed once
            // the request stream is open.
            if (HeadValueDic != null && HeadValueDic.Count != 0)
            {
                foreach (KeyValuePair<string, string> pair in HeadValueDic)
                {
                    request.Headers.Add(pair.Key, pair.Value);
                }
            }
            try
            {
                byte[] param = Encoding.UTF8.GetBytes(Data);
                // ContentLength counts encoded bytes, not characters; the string "abé" has 3
                // characters and gives 4 bytes.
                request.ContentLength = param.Length;
                using (Stream requestStream = request.GetRequestStream()) requestStream.Write(param, 0, param.Length);
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                using (StreamReader stream = new StreamReader(response.GetResponseStream()))
                {
                    return stream.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        public bool HttpRequest(string url, string body, string requestMethod, out string strRet)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                HttpWebResponse response;
                // Only the exact text "Get" selects GET. "GET", "get" or any other value sends the
                // body as a POST.
                if (requestMethod == "Get")
                {
                    request.Method = "GET";
                    request.ContentType = "application/x-www-form-urlencoded";
                }
                else
                {
                    request.Method = "POST";
                    request.ContentType = "application/json";

                    byte[] Data = Encoding.UTF8.GetBytes(body);
                    request.ContentLength = Data.Length;
                    using (Stream requestStream = request.GetRequestStream()) requestStream.Write(Data, 0, Data.Length);
                }
                response = (HttpWebResponse)request.GetResponse();
                using (StreamReader pMyStreamReader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    strRet = pMyStreamReader.ReadToEnd();
                    return true;
                }
            }
            catch (Exception ex)
            {
                // On failure, the out text holds the stack trace followed by the message, not a
                // response body.
                strRet = ex.StackTrace + ex.Message;
                return false;
            }
        }
    }
}
