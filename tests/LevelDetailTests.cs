/*
 * Tests the level detail procedure both in process and over HTTP. A static field opens every
 * service once on a free loopback port and builds the URL with gxid 42. The HTTP tests parse the
 * JSON reply to compare the options, header and row props, and check that each client keeps its
 * own session cookie. The in-process tests check the session keys the procedure writes, with the
 * id padded to eight characters (42 becomes six spaces then 42), and check that executeSubmit
 * fills them in the background.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using GeneXus.Application;
using GeneXus.Programs;
using Xunit;

public class LevelDetailTests
{
	static readonly string url = Serve() + "portalcorredoressd_level_detail.svc/?gxid=42";
	static readonly JavaScriptSerializer json = new JavaScriptSerializer();

	// The services as the start opens them, on a free loopback port.
	static string Serve()
	{
		// Port 0 makes the OS pick a free port. The probe is stopped so the service hosts can bind
		// that port.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		string baseUrl = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
		probe.Stop();
		WebServer.Open(baseUrl);
		return baseUrl;
	}

	static string Join(object item, params string[] names)
	{
		// The cast fails unless the item is a JSON object, and a missing name throws
		// KeyNotFoundException.
		return string.Join("|", names.Select(name => ((Dictionary<string, object>)item)[name]));
	}

	[Fact]
	public async Task GetSendsTheSortedOptionsTheHeaderAndTheRowProps()
	{
		Dictionary<string, object> reply = (Dictionary<string, object>)json.DeserializeObject(await new HttpClient().GetStringAsync(url));
		// The expected order Inicio, Pólizas, Cuotas shows that the options come back sorted.
		Assert.Equal(new[] { "PortalCorredorInicio|Inicio|sd:PortalCorredorInicio|\uf015", "PortalCorredorPolizas|Pólizas|sd:PortalCorredorPolizas|\uf19c", "PortalCorredorCuotas|Cuotas|sd:PortalCorredorCuotas|\uf09d" },
			((object[])reply["SDPMenuOptions"]).Select(option => Join(option, "Id", "Title", "ComponentToCall", "FontIcon")));
		Assert.Equal("Sample User|user@somemail.example|Platinum|2000|60|http://127.0.0.1:8080/Resources/WorkWithPlusTheme/menuheader.png",
			Join(reply["SDPMenuInfo"], "TitleInfo", "SecondaryInfo", "InfoField1", "InfoField2", "InfoFieldNumeric1", "Image"));
		string row = "[[\"Menuoptions_grid\",\"Itemlayout\",\"MenuFontIcon\"], [\"Menuoptions_fonticon\",\"Class\",\"MenuIconFontAwesome\"], "
			+ "[\"Menuoptions_rowlineseparator\",\"Visible\",\"False\"], [\"Menuoptions_rowlineseparator2\",\"Visible\",\"False\"]]";
		Assert.Equal(new object[] { row, row, row }, json.DeserializeObject((string)reply["gxprops_SDPMenuOptions"]));
	}

	[Fact]
	public void FirstCallStoresUnderThePaddedKeyAndTheNextRestoresAndStoresAgain()
	{
		GxContext context = new GxContext();
		IGxSession session = context.GetSession();
		new portalcorredoressd_level_detail(context).executeUdp(42);
		Assert.Equal("true", session.Get("gxid_      42"));
		string options = session.Get("gxid_      42gxvar_Sdpmenuoptions");
		Assert.Contains("PortalCorredorCuotas", options);
		// After the stored options are replaced with an empty array, the second call must leave
		// the same options text as the first.
		session.Set("gxid_      42gxvar_Sdpmenuoptions", "[]");
		new portalcorredoressd_level_detail(context).executeUdp(42);
		Assert.Equal(options, session.Get("gxid_      42gxvar_Sdpmenuoptions"));
	}

	[Fact]
	public async Task EachClientGetsASessionOfItsOwn()
	{
		HttpClientHandler first = new HttpClientHandler(), second = new HttpClientHandler();
		System.Uri service = new System.Uri(url);
		string reply = await new HttpClient(first).GetStringAsync(url);
		string session = first.CookieContainer.GetCookieHeader(service);
		Assert.Equal(reply, await new HttpClient(first).GetStringAsync(url));
		Assert.Equal(session, first.CookieContainer.GetCookieHeader(service));
		await new HttpClient(second).GetStringAsync(url);
		// Sessions follow the ASP.NET session cookie. The second handler has its own cookie
		// container, so it gets a different id.
		Assert.StartsWith("ASP.NET_SessionId=", session);
		Assert.NotEqual(session, second.CookieContainer.GetCookieHeader(service));
	}

	[Fact]
	public void SubmitFillsTheCallersSessionInTheBackground()
	{
		GxContext context = new GxContext();
		SdtPortalCorredoresSD_Level_DetailSdt result;
		new portalcorredoressd_level_detail(context).executeSubmit(7, out result);
		// SpinUntil polls for up to 10000 ms because the work runs on another thread. It returns
		// false on timeout, which fails the assertion.
		Assert.True(SpinWait.SpinUntil(() => context.GetSession().Get("gxid_       7gxvar_Sdpmenuoptions").Contains("PortalCorredorCuotas"), 10000));
	}
}
