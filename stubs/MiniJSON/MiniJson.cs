// Stand-in for MiniJSON (MiniJsonExtensions and Facebook.MiniJSON.Json): hands on to System.Text.Json.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

public static class MiniJsonExtensions
{
	// Objects become Hashtable, arrays ArrayList; null when the text is not JSON of that kind.
	public static Hashtable hashtableFromJson(this string json)
	{
		return Facebook.MiniJSON.Json.Read(json, true) as Hashtable;
	}

	public static ArrayList arrayListFromJson(this string json)
	{
		return Facebook.MiniJSON.Json.Read(json, true) as ArrayList;
	}
}

namespace Facebook.MiniJSON
{
	public static class Json
	{
		// Objects become Dictionary<string, object>, arrays List<object>, numbers long (whole) or double,
		// strings, bool or null; null when the text is not JSON.
		public static object Deserialize(string json)
		{
			return Read(json, false);
		}

		// Dictionaries (any IDictionary) to objects, other enumerables to arrays, numbers and bools as such,
		// everything else as its string.
		public static string Serialize(object obj)
		{
			MemoryStream stream = new MemoryStream();
			using (Utf8JsonWriter writer = new Utf8JsonWriter(stream, new JsonWriterOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
				Write(writer, obj);
			return Encoding.UTF8.GetString(stream.ToArray());
		}

		internal static object Read(string json, bool legacy)
		{
			if (json == null)
				return null;
			try
			{
				using (JsonDocument doc = JsonDocument.Parse(json))
					return Convert(doc.RootElement, legacy);
			}
			catch (JsonException)
			{
				return null;
			}
		}

		private static object Convert(JsonElement e, bool legacy)
		{
			switch (e.ValueKind)
			{
			case JsonValueKind.Object:
				IDictionary map = legacy ? (IDictionary)new Hashtable() : new Dictionary<string, object>();
				foreach (JsonProperty p in e.EnumerateObject())
					map[p.Name] = Convert(p.Value, legacy);
				return map;
			case JsonValueKind.Array:
				IList list = legacy ? (IList)new ArrayList() : new List<object>();
				foreach (JsonElement item in e.EnumerateArray())
					list.Add(Convert(item, legacy));
				return list;
			case JsonValueKind.String:
				return e.GetString();
			case JsonValueKind.Number:
				long whole;
				if (e.TryGetInt64(out whole))
					return whole;
				return e.GetDouble();
			case JsonValueKind.True:
				return true;
			case JsonValueKind.False:
				return false;
			default:
				return null;
			}
		}

		private static void Write(Utf8JsonWriter w, object o)
		{
			if (o == null)
				w.WriteNullValue();
			else if (o is string)
				w.WriteStringValue((string)o);
			else if (o is bool)
				w.WriteBooleanValue((bool)o);
			else if (o is IDictionary)
			{
				w.WriteStartObject();
				foreach (DictionaryEntry entry in (IDictionary)o)
				{
					w.WritePropertyName(entry.Key.ToString());
					Write(w, entry.Value);
				}
				w.WriteEndObject();
			}
			else if (o is IEnumerable)
			{
				w.WriteStartArray();
				foreach (object item in (IEnumerable)o)
					Write(w, item);
				w.WriteEndArray();
			}
			else if (o is float || o is double || o is decimal)
				w.WriteRawValue(System.Convert.ToDouble(o).ToString("R", CultureInfo.InvariantCulture));
			else if (o is IConvertible && !(o is char) && !(o is Enum) && !(o is DateTime))
				w.WriteRawValue(System.Convert.ToInt64(o).ToString(CultureInfo.InvariantCulture));
			else
				w.WriteStringValue(o.ToString());
		}
	}
}
