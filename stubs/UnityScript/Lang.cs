// Stand-in for Unity's UnityScript/Boo runtime: the dynamic Array of UnityScript, its parseInt,
// and Boo's string concatenation helper, as the converted scripts call them.
using System.Collections;
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array : IEnumerable
	{
		readonly List<object> items = new List<object>();
		public int length { get { return items.Count; } }
		public object this[int index] { get { return items[index]; } set { items[index] = value; } }
		public void push(object value) { items.Add(value); }
		public void Push(object value) { items.Add(value); }
		public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
	}

	public static class UnityBuiltins
	{
		/// <summary>The leading integer of a string (sign and digits after leading blanks), 0 when there is none.</summary>
		public static int parseInt(string s)
		{
			s = (s ?? "").TrimStart();
			int i = s.StartsWith("-") || s.StartsWith("+") ? 1 : 0, n = 0;
			for (; i < s.Length && char.IsDigit(s[i]); i++)
				n = n * 10 + (s[i] - '0');
			return s.StartsWith("-") ? -n : n;
		}
	}
}

namespace Boo.Lang
{
	public class Hash : Dictionary<object, object> { }
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string left, object right) { return left + right; }
	}
}
