// 替身：ZALREDOR 的 Web 服务 (http://IP/WebService/ws.asmx) 的服务器。
// 原服务器不可得；本程序在 127.0.0.1 上用 HttpListener 接收请求，交给 ASP.NET 运行 WebService/ws.asmx，
// 数据保存在 SQLite 文件中（首次启动时由 schema.sql 和 sample.sql 建立）。
// 用法：mono bin/WebServer.exe HOST:PORT [数据库文件]
using System;
using System.IO;
using System.Net;
using System.Web;
using System.Web.Hosting;

namespace ZALREDOR.Server
{
    public class Host : MarshalByRefObject
    {
        public static void Main(string[] args)
        {
            string site = Path.GetDirectoryName(Path.GetDirectoryName(typeof(Host).Assembly.Location));
            string address = args.Length > 0 ? args[0] : File.ReadAllLines(Path.Combine(site, "../../src/SLS.txt"))[0].Trim();
            string db = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(site, "store.db"));
            if (!File.Exists(db))
            {
                Store.Create(db, Path.Combine(site, "schema.sql"), Path.Combine(site, "sample.sql"));
            }
            Environment.SetEnvironmentVariable("ZALREDOR_DB", db);
            // 重新构建 bin/ 时不重启应用（不监视文件变化）
            Environment.SetEnvironmentVariable("MONO_MANAGED_WATCHER", "disabled");

            Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", site);
            Console.WriteLine("ws.asmx: http://" + address + "/WebService/ws.asmx  store: " + db);
            host.Listen(address);
        }

        /// <summary>在 ASP.NET 的应用程序域中接收请求</summary>
        public void Listen(string address)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://" + address + "/");
            listener.Start();
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    HttpRuntime.ProcessRequest(new Request(context));
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }

    /// <summary>一个 HTTP 请求交给 ASP.NET 运行</summary>
    class Request : SimpleWorkerRequest
    {
        readonly HttpListenerContext context;
        readonly byte[] body;

        public Request(HttpListenerContext context)
            : base(context.Request.Url.AbsolutePath.TrimStart('/'), context.Request.Url.Query.TrimStart('?'), new StreamWriter(context.Response.OutputStream))
        {
            this.context = context;
            using (MemoryStream ms = new MemoryStream())
            {
                context.Request.InputStream.CopyTo(ms);
                body = ms.ToArray();
            }
        }

        string Page { get { return context.Request.Url.AbsolutePath.TrimStart('/'); } }
        public override string GetUriPath() { return "/" + Page; }
        public override string GetFilePath() { return "/" + Page; }
        public override string GetPathInfo() { return ""; }
        public override string GetFilePathTranslated() { return Path.Combine(GetAppPathTranslated(), Page); }
        public override string GetHttpVerbName() { return context.Request.HttpMethod; }
        public override byte[] GetPreloadedEntityBody() { return body; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }

        public override string GetKnownRequestHeader(int index)
        {
            if (index == HeaderContentType) return context.Request.ContentType;
            if (index == HeaderContentLength) return body.Length.ToString();
            return base.GetKnownRequestHeader(index);
        }

        public override string GetUnknownRequestHeader(string name)
        {
            return context.Request.Headers[name];
        }

        public override void SendStatus(int statusCode, string statusDescription)
        {
            context.Response.StatusCode = statusCode;
        }

        public override void SendKnownResponseHeader(int index, string value)
        {
            if (index == HeaderContentType) context.Response.ContentType = value;
        }

        public override void SendResponseFromMemory(byte[] data, int length)
        {
            context.Response.OutputStream.Write(data, 0, length);
        }
    }
}
