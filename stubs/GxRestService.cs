/* Stand-in for the GeneXus .NET runtime: the base of the REST services, with one session per client kept in memory. */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.ServiceModel.Web;
using GeneXus.Application;

namespace GeneXus.Utils
{
	/// <summary>
	/// Binds each call's context to a session keyed by the client's session cookie, creating one
	/// and its cookie when unknown; errors are logged and, in a web call, set status 500.
	/// </summary>
	public class GxRestService
	{
		private const string SessionCookie = "ASP.NET_SessionId";
		private static readonly ConcurrentDictionary<string, IGxSession> sessions = new ConcurrentDictionary<string, IGxSession>();
		protected IGxContext context = new GxContext();

		protected bool RunAsMain
		{
			get { return true; }
		}

		// Binds the context to the calling client's session, named by its session cookie.
		protected bool ProcessHeaders(string name)
		{
			WebOperationContext web = WebOperationContext.Current;
			if (web == null)
			{
				return true;
			}
			string id = (web.IncomingRequest.Headers[HttpRequestHeader.Cookie] ?? "").Split(';').Select(cookie => cookie.Trim())
				.Where(cookie => cookie.StartsWith(SessionCookie + "=")).Select(cookie => cookie.Substring(SessionCookie.Length + 1)).FirstOrDefault();
			IGxSession session;
			if (id == null || !sessions.TryGetValue(id, out session))
			{
				id = Guid.NewGuid().ToString("N");
				session = sessions[id] = new GxSession();
				web.OutgoingResponse.Headers.Add(HttpResponseHeader.SetCookie, SessionCookie + "=" + id + "; path=/; HttpOnly");
			}
			((GxContext)context).session = session;
			return true;
		}

		protected void WebException(Exception e)
		{
			GXUtil.SaveToEventLog(GetType().Name, e);
			WebOperationContext web = WebOperationContext.Current;
			if (web != null)
			{
				web.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
				web.OutgoingResponse.StatusDescription = e.Message;
			}
		}

		protected void Cleanup()
		{
			context.CloseConnections();
		}
	}
}
