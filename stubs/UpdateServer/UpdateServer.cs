// STAND-IN: this program stands in for the vendor's update and licence-check server, which can't be
// had here. WebcamMagic reaches it as its HTTP proxy (http_proxy=http://127.0.0.1:PORT). It answers
// the update check of an unlicensed copy with the text of the notice file, read at each request,
// and, as a licence server stand-in, refuses every licensed key (CALINTI). Anything else is 404.
//   mono UpdateServer.exe PORT NOTICE-FILE
// The notice file holds one line: ETCH|serial|delay seconds|message|url
using System;
using System.IO;
using System.Net;
using System.Text;

class UpdateServer
{
	static int Main(string[] args)
	{
		if (args.Length != 2)
		{
			Console.Error.WriteLine("usage: UpdateServer.exe PORT NOTICE-FILE");
			return 2;
		}
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://*:" + int.Parse(args[0]) + "/");
		listener.Start();
		Console.WriteLine("Update server stand-in on port {0}, notice file {1}", args[0], args[1]);
		while (true)
		{
			HttpListenerContext context = listener.GetContext();
			string query = context.Request.Url.Query;
			string answer = null;
			if (context.Request.Url.AbsolutePath == "/cgi-bin/vrcheck")
			{
				if (query.StartsWith("?/wctcu.chk&"))
					answer = File.Exists(args[1]) ? File.ReadAllText(args[1]).Trim() : null;
				else if (query.StartsWith("?/wctcr.chk&"))
					answer = "CALINTI";
			}
			Console.WriteLine("{0} {1} -> {2}", context.Request.HttpMethod, context.Request.RawUrl, answer ?? "404");
			if (answer == null)
			{
				context.Response.StatusCode = 404;
			}
			else
			{
				byte[] body = Encoding.UTF8.GetBytes(answer);
				context.Response.ContentType = "text/plain";
				context.Response.OutputStream.Write(body, 0, body.Length);
			}
			context.Response.Close();
		}
	}
}
