// Stand-in for the UnityScript/Boo runtime (Boo.Lang.Runtime, UnityScript.Lang) that scripts carried
// over from UnityScript call: loose equality, coercion, string concatenation and the untyped Array.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		static bool Numeric(object o) { return o is int || o is long || o is float || o is double || o is short || o is byte || o is decimal; }

		public static bool EqualityOperator(object a, object b)
		{
			if (a == null || b == null) return a == b;
			if (Numeric(a) && Numeric(b)) return Convert.ToDouble(a, CultureInfo.InvariantCulture) == Convert.ToDouble(b, CultureInfo.InvariantCulture);
			return a.Equals(b);
		}

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value)) return value;
			if (toType == typeof(string)) return value.ToString();
			return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
		}

		public static int UnboxInt32(object value) { return Convert.ToInt32(value, CultureInfo.InvariantCulture); }

		public static string op_Addition(object a, object b) { return "" + a + b; }
	}
}

namespace UnityScript.Lang
{
	// UnityScript's untyped, growing array
	public class Array : IEnumerable
	{
		readonly List<object> items = new List<object>();
		public Array() { }
		public Array(params object[] values) { items.AddRange(values); }
		public int length { get { return items.Count; } set { while (items.Count > value) items.RemoveAt(items.Count - 1); while (items.Count < value) items.Add(null); } }
		public object this[int i] { get { return items[i]; } set { items[i] = value; } }
		public int Push(object value) { items.Add(value); return items.Count; }
		public int Add(object value) { return Push(value); }
		public object Pop() { object o = items[items.Count - 1]; items.RemoveAt(items.Count - 1); return o; }
		public object Shift() { object o = items[0]; items.RemoveAt(0); return o; }
		public void RemoveAt(int i) { items.RemoveAt(i); }
		public void Clear() { items.Clear(); }
		public void Reverse() { items.Reverse(); }
		public void Sort() { items.Sort(Compare); }
		public IEnumerator GetEnumerator() { return items.GetEnumerator(); }

		static int Compare(object a, object b)
		{
			if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
				return Convert.ToDouble(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(b, CultureInfo.InvariantCulture));
			return Comparer.Default.Compare(a, b);
		}
	}

	public static class Extensions
	{
		public static int get_length(System.Array a) { return a.Length; }
		public static int get_length(string s) { return s.Length; }
	}
}

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static IEnumerator GetEnumerator(object o) { return ((IEnumerable)o).GetEnumerator(); }
		// UnityScript wrote back the loop variable to the collection; here the items are kept as they are
		public static void Update(IEnumerator e, object value) { }
	}
}
