/* Stand-in for the GeneXus .NET runtime: the context of a program, with its session, theme and images. */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;

namespace GeneXus.Application
{
	public interface IGxSession
	{
		string Get(string key);
		void Set(string key, string value);
	}

	public class GxSession : IGxSession
	{
		private readonly ConcurrentDictionary<string, string> values = new ConcurrentDictionary<string, string>();

		public string Get(string key)
		{
			string value;
			return values.TryGetValue(key, out value) ? value : "";
		}

		public void Set(string key, string value)
		{
			values[key] = value;
		}
	}

	public interface IGxContext
	{
		short Gx_err { get; set; }
		IGxSession GetSession();
		void SetDefaultTheme(string theme);
		string GetTheme();
		string GetImagePath(string imageId, string kbId, string theme);
		string convertURL(string path);
		void SetSubmitInitialConfig(IGxContext context);
		void CloseConnections();
	}

	public class GxContext : IGxContext
	{
		// The image map that ships with the program: one line per image, "id theme path".
		private static readonly Dictionary<string, string> images = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "images.txt"))
			.Select(line => line.Split(' ')).ToDictionary(fields => fields[0] + " " + fields[1], fields => fields[2]);
		internal IGxSession session = new GxSession();
		private string theme;

		public short Gx_err { get; set; }

		public IGxSession GetSession()
		{
			return session;
		}

		public void SetDefaultTheme(string theme)
		{
			this.theme = theme;
		}

		public string GetTheme()
		{
			return theme ?? ConfigurationManager.AppSettings["DefaultTheme"];
		}

		public string GetImagePath(string imageId, string kbId, string theme)
		{
			string path;
			return images.TryGetValue(imageId + " " + theme, out path) ? path : "";
		}

		public string convertURL(string path)
		{
			return new Uri(new Uri(ConfigurationManager.AppSettings["ServicesBaseUrl"]), path).AbsoluteUri;
		}

		public void SetSubmitInitialConfig(IGxContext context)
		{
			theme = ((GxContext)context).theme;
			session = ((GxContext)context).session;
		}

		// The program declares no data store, so the context holds no connection to close.
		public void CloseConnections()
		{
		}
	}
}
