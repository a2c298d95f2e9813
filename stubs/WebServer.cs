/* Stand-in for the web server (IIS in production): opens a WebServiceHost for each *_services class under the base URL setting and serves until the process ends. */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.ServiceModel.Web;
using System.Threading;

namespace GeneXus.Programs
{
	public static class WebServer
	{
		public static List<WebServiceHost> Open(string baseUrl)
		{
			List<WebServiceHost> hosts = new List<WebServiceHost>();
			foreach (Type type in typeof(WebServer).Assembly.GetTypes().Where(type => type.Name.EndsWith("_services")))
			{
				string folder = (type.Namespace + ".").Substring("GeneXus.Programs.".Length).Replace('.', '/');
				Uri address = new Uri(new Uri(baseUrl), folder + type.Name.Substring(0, type.Name.Length - "_services".Length) + ".svc");
				WebServiceHost host = new WebServiceHost(type, address);
				host.Open();
				Console.WriteLine(address);
				hosts.Add(host);
			}
			return hosts;
		}

		public static void Main()
		{
			Open(ConfigurationManager.AppSettings["ServicesBaseUrl"]);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
