// Stand-in for the vendor's update server, which can't be had: serves the files of one folder over
// HTTP on 127.0.0.1 and, at /FilesList.xml, the UpdateFileInfoS list built from those files at start.
// Usage: mono UpdateServer.exe FOLDER PORT
using ElveLor.Model;
using System;
using System.IO;
using System.IO.Hashing;
using System.Linq;
using System.Net;
using System.Threading;

namespace UpdateServer
{
    public static class UpdateServer
    {
        public static void Main(string[] args)
        {
            Start(args[0], int.Parse(args[1]));
            Console.WriteLine("Serving " + args[0] + " on http://127.0.0.1:" + args[1] + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Lists the folder's files and serves them until the listener is closed.
        /// </summary>
        public static HttpListener Start(string folder, int port)
        {
            string listPath = Path.GetTempFileName();
            XmlSerializerManager.Serialize_To_Xml(listPath, new UpdateFileInfoS
            {
                File = Directory.GetFiles(folder).OrderBy(file => file).Select(file => new UpdateFileInfoMode(
                    Path.GetFileName(file), Path.GetFileName(file), Path.GetFileName(file), 0,
                    File.GetLastWriteTime(file).ToString("yyyy.MM.dd.HHmmss"), (int)new FileInfo(file).Length,
                    (int)Crc32.HashToUInt32(File.ReadAllBytes(file)))).ToList()
            });
            byte[] list = File.ReadAllBytes(listPath);
            File.Delete(listPath);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch (Exception) { return; }
                    string name = Uri.UnescapeDataString(context.Request.Url.AbsolutePath.TrimStart('/'));
                    string file = Path.Combine(folder, name);
                    byte[] body = name == "FilesList.xml" ? list : File.Exists(file) ? File.ReadAllBytes(file) : null;
                    if (body == null)
                    {
                        context.Response.StatusCode = 404;
                    }
                    else
                    {
                        context.Response.OutputStream.Write(body, 0, body.Length);
                    }
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return listener;
        }
    }
}
