/*
 * Serves HTTP requests on one HttpListener prefix. OpenServer creates and starts the listener, so
 * it must run before State or BeginReceiveData, which both read it. Each request's POST body or
 * GET query values go to ReceiveDataDeal as a list. The string it returns is written back as the
 * UTF-8 response.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Text;

namespace ObriTra.BaseType.WebApi
{
    public class WebApiServer
    {
        private HttpListener Listener;
        public string URL { get; set; }
        public bool State
        {
            get
            {
                return Listener.IsListening;
            }
        }
        public delegate string DataDeal(List<string> data);
        public DataDeal ReceiveDataDeal;
        public WebApiServer(string URL, DataDeal ReceiveDataDeal)
        {
            this.URL = URL;
            this.ReceiveDataDeal = ReceiveDataDeal;
        }
        public bool OpenServer(ref string Message)
        {
            Listener = new HttpListener();
            Listener.AuthenticationSchemes = AuthenticationSchemes.Anonymous;
            // Prefixes.Add runs outside the try, so a malformed URL, such as one not ending in
            // "/", throws to the caller instead of returning false.
            Listener.Prefixes.Add(URL);
            try
            {
                Listener.Start();
                return true;
            }
            catch (Exception ex)
            {
                Message = "HttpServer开启失败！";
                return false;
            }
        }
        public void BeginReceiveData(ref string message)
        {
            if (State)
            {
                // Blocks until a request arrives and handles only that one request, so serving
                // more needs repeated calls.
                HttpListenerContext context = Listener.GetContext();
                List<string> Paramlist = new List<string>();
                try
                {
                    HttpListenerRequest request = context.Request;
                    HttpListenerResponse response = context.Response;
                    switch (request.HttpMethod)
                    {
                        case "POST":
                            Stream inputStream = request.InputStream;
                            StreamReader reader = new StreamReader(inputStream, Encoding.UTF8);
                            Paramlist.Add(reader.ReadToEnd());
                            break;
                        case "GET":
                            // Only the first value of each query key is passed, in query order.
                            // Methods other than POST and GET give the handler an empty list.
                            for (int i = 0; i < request.QueryString.Count; i++)
                            {
                                Paramlist.Add(request.QueryString.GetValues(i)[0]);
                            }
                            break;
                        default:
                            break;
                    }

                    var ret = ReceiveDataDeal?.Invoke(Paramlist);

                    StreamWriter writer = new StreamWriter(response.OutputStream, Encoding.UTF8);
                    // If the handler returns null, the response body is empty.
                    writer.Write(ret);
                    writer.Flush();
                    writer.Close();
                    response.Close();
                }
                catch
                {
                    message = "收发数据失败！";
                    context.Response.StatusCode = 500;
                    context.Response.Abort();
                }
            }
        }
    }
}
