// Stand-in for Cassini.dll, which no registry serves: serves the files under physicalPath over HTTP.
using System.IO;
using System.Net;
using System.Threading;

namespace Cassini
{
	public class Server
	{
		private HttpListener listener = new HttpListener();
		private string virtualPath;
		private string physicalPath;
		
		public Server(int port, string virtualPath, string physicalPath)
		{
			this.virtualPath = virtualPath;
			this.physicalPath = physicalPath.Replace('\\', Path.DirectorySeparatorChar);
			this.RootUrl = "http://localhost:" + port + virtualPath;
			this.listener.Prefixes.Add(this.RootUrl);
		}
		
		public string RootUrl { get; private set; }
		
		public void Start()
		{
			this.listener.Start();
			new Thread(this.Serve) { IsBackground = true }.Start();
		}
		
		private void Serve()
		{
			while (true)
			{
				HttpListenerContext context = this.listener.GetContext();
				// Serves only static files from disk, unlike Cassini, which also runs ASP.NET
				// pages.
				string file = Path.Combine(this.physicalPath, context.Request.Url.LocalPath.Substring(this.virtualPath.Length));
				if (File.Exists(file))
				{
					byte[] data = File.ReadAllBytes(file);
					context.Response.OutputStream.Write(data, 0, data.Length);
				}
				else
				{
					context.Response.StatusCode = 404;
				}
				context.Response.Close();
			}
		}
	}
}
