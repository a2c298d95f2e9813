using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using GeneXus.Programs;
using Xunit;

public class LevelDetailTests
{
	static string Serve()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		string baseUrl = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
		probe.Stop();
		WebServer.Open(baseUrl);
		return baseUrl;
	}

	[Fact]
	public async Task GetSendsTheThreeMenuOptions()
	{
		string body = await new HttpClient().GetStringAsync(Serve() + "portalcorredoressd_level_detail.svc/?gxid=42");
		Dictionary<string, object> reply = (Dictionary<string, object>)new JavaScriptSerializer().DeserializeObject(body);
		Assert.Equal(3, ((object[])reply["SDPMenuOptions"]).Length);
	}
}
