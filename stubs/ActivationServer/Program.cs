// 替身：开发者的激活与更新服务器。在 127.0.0.1 的指定端口上监听：
//   POST /chargapp/tools/excelAddIn/isActive  读取请求的 JSON，总是回答 false（许可服务器替身永远拒绝）
//   GET  /chargapp/tools/excelAddIn/version   回答命令行给出的最新版本号
//   其他请求一律 404
// 用法：ActivationServer.exe <端口> <最新版本号>
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace ActivationServer
{
    public class Server
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string newestVersion;

        public Server(int port, string newestVersion)
        {
            this.newestVersion = newestVersion;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string path = context.Request.Url.AbsolutePath;
                string answer = null;
                if (context.Request.HttpMethod == "POST" && path == "/chargapp/tools/excelAddIn/isActive")
                {
                    string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    Console.WriteLine("isActive " + body);
                    answer = "false";
                }
                else if (context.Request.HttpMethod == "GET" && path == "/chargapp/tools/excelAddIn/version")
                {
                    answer = newestVersion;
                }
                byte[] bytes = Encoding.UTF8.GetBytes(answer ?? "not found");
                context.Response.StatusCode = answer == null ? 404 : 200;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public static void Main(string[] args)
        {
            new Server(int.Parse(args[0]), args[1]).Start();
            Console.WriteLine("listening on 127.0.0.1:" + args[0] + ", newest version " + args[1]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
