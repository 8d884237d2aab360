// Stand-in for Easy Save 2 (ES2, ES2Writer, ES2Reader), the Unity save-game plugin, which can't be
// had here. Written from the game's calls in src/saveScript.cs only: it really saves.
//
// A save file is a small JSON document under UnityEngine.Application.persistentDataPath:
//   { "tag": { "type": "int", "array": false, "value": "42" }, "tag2": { ..., "array": true, "value": ["1","2"] } }
// Every value is kept as text in invariant culture with round-trip formats, so bool, int, long,
// float, double and string (null too), single or as arrays, read back exactly as written.
//
// File names are as the callers pass them: a plain name ("savegame1.txt", relative to the data
// folder; an absolute path is taken as it is), or "name?tag=xyz" where the query names one tag:
// ES2.Exists("savegame1.txt?tag=plat_ID_3") answers whether that tag is in that file, and
// ES2.Delete("name?tag=xyz") removes only that tag. Reading a tag that is not in the file throws
// a KeyNotFoundException naming the file and the tag; reading it as another type than it was
// written throws an InvalidCastException; opening a missing file for reading, FileNotFoundException.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Json;

public static class ES2
{
	/// <summary>True if the file exists; with "file?tag=x", if the file exists and holds tag x.</summary>
	public static bool Exists(string identifier)
	{
		ES2File.Split(identifier, out string file, out string tag);
		string path = ES2File.FullPath(file);
		if (!File.Exists(path)) return false;
		if (tag == null) return true;
		return ES2File.Load(path, file).ContainsKey(tag);
	}

	/// <summary>Deletes the file; with "file?tag=x", removes only tag x from the file.</summary>
	public static void Delete(string identifier)
	{
		ES2File.Split(identifier, out string file, out string tag);
		string path = ES2File.FullPath(file);
		if (!File.Exists(path)) return;
		if (tag == null)
		{
			File.Delete(path);
			return;
		}
		Dictionary<string, ES2File.Entry> entries = ES2File.Load(path, file);
		if (entries.Remove(tag)) ES2File.Store(path, entries);
	}
}

public class ES2Writer : IDisposable
{
	readonly string file;
	readonly string path;
	readonly Dictionary<string, ES2File.Entry> entries;
	bool disposed;

	ES2Writer(string file, string path, Dictionary<string, ES2File.Entry> entries)
	{
		this.file = file;
		this.path = path;
		this.entries = entries;
	}

	/// <summary>Opens a writer on the file. Tags already in the file stay unless written again.
	/// Nothing reaches the disk before Save().</summary>
	public static ES2Writer Create(string identifier)
	{
		ES2File.Split(identifier, out string file, out _);
		string path = ES2File.FullPath(file);
		Dictionary<string, ES2File.Entry> entries = File.Exists(path)
			? ES2File.Load(path, file)
			: new Dictionary<string, ES2File.Entry>(StringComparer.Ordinal);
		return new ES2Writer(file, path, entries);
	}

	public void Write<T>(T value, string tag)
	{
		Check(tag);
		entries[tag] = new ES2File.Entry(ES2File.TypeName(typeof(T), file, tag), false,
			new string[] { ES2File.Format(value, typeof(T), file, tag) });
	}

	public void Write<T>(T[] values, string tag)
	{
		Check(tag);
		string type = ES2File.TypeName(typeof(T), file, tag);
		string[] texts = null;
		if (values != null)
		{
			texts = new string[values.Length];
			for (int i = 0; i < values.Length; i++) texts[i] = ES2File.Format(values[i], typeof(T), file, tag);
		}
		entries[tag] = new ES2File.Entry(type, true, texts);
	}

	/// <summary>Writes every tag to the file (replacing it as a whole).</summary>
	public void Save()
	{
		if (disposed) throw new ObjectDisposedException("ES2Writer(" + file + ")");
		ES2File.Store(path, entries);
	}

	/// <summary>Closes the writer; what was not saved with Save() is dropped.</summary>
	public void Dispose()
	{
		disposed = true;
	}

	void Check(string tag)
	{
		if (disposed) throw new ObjectDisposedException("ES2Writer(" + file + ")");
		if (tag == null) throw new ArgumentNullException(nameof(tag), "ES2Writer: tag is null (file \"" + file + "\")");
	}
}

public class ES2Reader : IDisposable
{
	readonly string file;
	readonly Dictionary<string, ES2File.Entry> entries;
	bool disposed;

	ES2Reader(string file, Dictionary<string, ES2File.Entry> entries)
	{
		this.file = file;
		this.entries = entries;
	}

	/// <summary>Opens the file for reading (read whole at once). Throws if it does not exist.</summary>
	public static ES2Reader Create(string identifier)
	{
		ES2File.Split(identifier, out string file, out _);
		string path = ES2File.FullPath(file);
		if (!File.Exists(path))
			throw new FileNotFoundException("ES2Reader: file \"" + file + "\" does not exist (" + path + ")", path);
		return new ES2Reader(file, ES2File.Load(path, file));
	}

	public T Read<T>(string tag)
	{
		ES2File.Entry e = Get(tag, typeof(T), false);
		return (T)ES2File.Parse(e.values[0], typeof(T), file, tag);
	}

	public T[] ReadArray<T>(string tag)
	{
		ES2File.Entry e = Get(tag, typeof(T), true);
		if (e.values == null) return null;
		T[] result = new T[e.values.Length];
		for (int i = 0; i < result.Length; i++) result[i] = (T)ES2File.Parse(e.values[i], typeof(T), file, tag);
		return result;
	}

	public void Dispose()
	{
		disposed = true;
	}

	ES2File.Entry Get(string tag, Type t, bool array)
	{
		if (disposed) throw new ObjectDisposedException("ES2Reader(" + file + ")");
		if (tag == null || !entries.TryGetValue(tag, out ES2File.Entry e))
			throw new KeyNotFoundException("ES2Reader: tag \"" + tag + "\" was never written to file \"" + file + "\"");
		string want = ES2File.TypeName(t, file, tag);
		if (e.type != want || e.array != array)
			throw new InvalidCastException("ES2Reader: tag \"" + tag + "\" in file \"" + file + "\" holds " + Describe(e.type, e.array)
				+ ", not " + Describe(want, array) + " (" + (array ? "ReadArray" : "Read") + "<" + t.Name + ">)");
		return e;
	}

	static string Describe(string type, bool array) { return array ? type + "[]" : type; }
}

// the file format and value conversions shared by the three classes above
internal static class ES2File
{
	internal sealed class Entry
	{
		internal readonly string type;
		internal readonly bool array;
		internal readonly string[] values; // one value unless array; null for a null array; an element null for a null string

		internal Entry(string type, bool array, string[] values)
		{
			this.type = type;
			this.array = array;
			this.values = values;
		}
	}

	const string TagQuery = "?tag=";

	internal static void Split(string identifier, out string file, out string tag)
	{
		if (string.IsNullOrEmpty(identifier)) throw new ArgumentException("ES2: empty file name");
		tag = null;
		file = identifier;
		int q = identifier.IndexOf('?');
		if (q < 0) return;
		file = identifier.Substring(0, q);
		foreach (string part in identifier.Substring(q + 1).Split('&'))
			if (part.StartsWith("tag=", StringComparison.Ordinal)) tag = part.Substring(4);
		if (file.Length == 0) throw new ArgumentException("ES2: no file name in \"" + identifier + "\"");
	}

	internal static string FullPath(string file)
	{
		if (Path.IsPathRooted(file)) return file;
		string folder = UnityEngine.Application.persistentDataPath;
		if (string.IsNullOrEmpty(folder)) throw new InvalidOperationException("ES2: Application.persistentDataPath is not set");
		return Path.Combine(folder, file);
	}

	internal static Dictionary<string, Entry> Load(string path, string file)
	{
		Dictionary<string, Entry> entries = new Dictionary<string, Entry>(StringComparer.Ordinal);
		try
		{
			using (JsonDocument doc = JsonDocument.Parse(File.ReadAllBytes(path)))
			{
				foreach (JsonProperty p in doc.RootElement.EnumerateObject())
				{
					string type = p.Value.GetProperty("type").GetString();
					bool array = p.Value.GetProperty("array").GetBoolean();
					JsonElement v = p.Value.GetProperty("value");
					string[] values;
					if (v.ValueKind == JsonValueKind.Null) values = array ? null : new string[] { null };
					else if (v.ValueKind == JsonValueKind.Array)
					{
						values = new string[v.GetArrayLength()];
						int i = 0;
						foreach (JsonElement x in v.EnumerateArray()) values[i++] = x.ValueKind == JsonValueKind.Null ? null : x.GetString();
					}
					else values = new string[] { v.GetString() };
					entries[p.Name] = new Entry(type, array, values);
				}
			}
		}
		catch (Exception ex) when (ex is JsonException || ex is InvalidOperationException || ex is KeyNotFoundException)
		{
			throw new InvalidDataException("ES2: file \"" + file + "\" is not a save file of this stand-in (" + path + ")", ex);
		}
		return entries;
	}

	internal static void Store(string path, Dictionary<string, Entry> entries)
	{
		string dir = Path.GetDirectoryName(path);
		if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
		string temp = path + ".tmp";
		using (FileStream fs = File.Create(temp))
		using (Utf8JsonWriter w = new Utf8JsonWriter(fs, new JsonWriterOptions { Indented = true }))
		{
			w.WriteStartObject();
			foreach (KeyValuePair<string, Entry> p in entries)
			{
				w.WriteStartObject(p.Key);
				w.WriteString("type", p.Value.type);
				w.WriteBoolean("array", p.Value.array);
				if (p.Value.values == null) w.WriteNull("value");
				else if (p.Value.array)
				{
					w.WriteStartArray("value");
					foreach (string s in p.Value.values) { if (s == null) w.WriteNullValue(); else w.WriteStringValue(s); }
					w.WriteEndArray();
				}
				else if (p.Value.values[0] == null) w.WriteNull("value");
				else w.WriteString("value", p.Value.values[0]);
				w.WriteEndObject();
			}
			w.WriteEndObject();
		}
		File.Move(temp, path, true);
	}

	internal static string TypeName(Type t, string file, string tag)
	{
		if (t == typeof(bool)) return "bool";
		if (t == typeof(int)) return "int";
		if (t == typeof(long)) return "long";
		if (t == typeof(float)) return "float";
		if (t == typeof(double)) return "double";
		if (t == typeof(string)) return "string";
		throw new NotSupportedException("ES2: type " + t.FullName + " is not supported by this stand-in (tag \"" + tag + "\", file \"" + file + "\")");
	}

	internal static string Format(object value, Type t, string file, string tag)
	{
		CultureInfo ic = CultureInfo.InvariantCulture;
		if (t == typeof(string)) return (string)value;
		if (t == typeof(bool)) return (bool)value ? "true" : "false";
		if (t == typeof(int)) return ((int)value).ToString(ic);
		if (t == typeof(long)) return ((long)value).ToString(ic);
		if (t == typeof(float)) return ((float)value).ToString("R", ic);
		if (t == typeof(double)) return ((double)value).ToString("R", ic);
		throw new NotSupportedException("ES2: type " + t.FullName + " is not supported by this stand-in (tag \"" + tag + "\", file \"" + file + "\")");
	}

	internal static object Parse(string text, Type t, string file, string tag)
	{
		if (t == typeof(string)) return text;
		CultureInfo ic = CultureInfo.InvariantCulture;
		try
		{
			if (t == typeof(bool)) return text == "true";
			if (t == typeof(int)) return int.Parse(text, NumberStyles.Integer, ic);
			if (t == typeof(long)) return long.Parse(text, NumberStyles.Integer, ic);
			if (t == typeof(float)) return float.Parse(text, NumberStyles.Float, ic);
			if (t == typeof(double)) return double.Parse(text, NumberStyles.Float, ic);
		}
		catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is ArgumentNullException)
		{
			throw new InvalidDataException("ES2: tag \"" + tag + "\" in file \"" + file + "\" holds \"" + text + "\", not a " + t.Name, ex);
		}
		throw new NotSupportedException("ES2: type " + t.FullName + " is not supported by this stand-in (tag \"" + tag + "\", file \"" + file + "\")");
	}
}
