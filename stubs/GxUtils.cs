/* Stand-in for the GeneXus .NET runtime: string and number functions, the event log, SDTs and their collections. */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Web;
using GeneXus.Application;

namespace GeneXus.Utils
{
	public static class StringUtil
	{
		public static string Str(decimal value, int length, int decimals)
		{
			return value.ToString("F" + decimals, CultureInfo.InvariantCulture).PadLeft(length);
		}

		public static int StrCmp(string left, string right)
		{
			return string.CompareOrdinal(left, right);
		}

		public static string JSONEncode(string value)
		{
			return HttpUtility.JavaScriptStringEncode(value);
		}

		public static string RTrim(string value)
		{
			return value.TrimEnd();
		}

		public static string Trim(string value)
		{
			return value.Trim();
		}

		public static string Upper(string value)
		{
			return (value ?? "").ToUpperInvariant();
		}

		public static string Chr(int codePoint)
		{
			return char.ConvertFromUtf32(codePoint);
		}

		public static int Len(string value)
		{
			return value.Length;
		}

		public static string CharAt(string value, int position)
		{
			return value.Substring(position - 1, 1);
		}

		public static int StringSearch(string value, string search, int start)
		{
			return value.IndexOf(search, start - 1, StringComparison.Ordinal) + 1;
		}
	}

	public static class NumberUtil
	{
		public static decimal Val(string value, string decimalPoint)
		{
			decimal number;
			return decimal.TryParse((value ?? "").Replace(decimalPoint, "."), NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? number : 0;
		}
	}

	public static class GXUtil
	{
		public static void SaveToEventLog(string source, Exception e)
		{
			Console.Error.WriteLine(source + ": " + e);
		}
	}

	[DataContract]
	public abstract class GxUserType
	{
		internal static string ToJson(object value, Type type)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				new DataContractJsonSerializer(type).WriteObject(stream, value);
				return Encoding.UTF8.GetString(stream.ToArray());
			}
		}

		internal static object FromJson(string json, Type type)
		{
			using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
			{
				return new DataContractJsonSerializer(type).ReadObject(stream);
			}
		}

		public string ToJSonString(bool includeState)
		{
			return ToJson(this, GetType());
		}

		public string ToJSonString(bool includeState, bool includeNonInitialized)
		{
			return ToJSonString(includeState);
		}

		public void FromJSonString(string json, object messages)
		{
			object read = FromJson(json, GetType());
			foreach (FieldInfo field in GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				field.SetValue(this, field.GetValue(read));
			}
		}
	}

	public class GxSimpleCollection<T> : IEnumerable<T>
	{
		protected List<T> items = new List<T>();

		public int Count
		{
			get { return items.Count; }
		}

		// Index 0 appends; any other index inserts at that 1-based position.
		public void Add(T item, int index)
		{
			items.Insert(index == 0 ? items.Count : index - 1, item);
		}

		public void Clear()
		{
			items.Clear();
		}

		public string ToJSonString(bool includeState)
		{
			return GxUserType.ToJson(items, typeof(List<T>));
		}

		public IEnumerator<T> GetEnumerator()
		{
			return items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return items.GetEnumerator();
		}
	}

	public class GXBaseCollection<T> : GxSimpleCollection<T> where T : GxUserType
	{
		public GXBaseCollection(IGxContext context, string type, string nameSpace)
		{
		}

		public object CurrentItem { get; set; }

		public T Item(int index)
		{
			return items[index - 1];
		}

		// Orders by the named property of the items; items with equal keys keep their order.
		public void Sort(string property)
		{
			PropertyInfo key = typeof(T).GetProperty("gxTpr_" + property, BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);
			items = items.OrderBy(item => key.GetValue(item)).ToList();
		}

		public void FromJSonString(string json, object messages)
		{
			items = (List<T>)GxUserType.FromJson(json, typeof(List<T>));
		}
	}
}
