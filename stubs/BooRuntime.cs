// Stand-in for the Boo and UnityScript runtimes (Boo.Lang.Runtime.RuntimeServices, UnityScript.Lang.Array) that compiled UnityScript calls; written from this project's callers.
using System;
using System.Collections.Generic;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Converts a value to the type; null stays null.</summary>
		public static object Coerce(object value, Type toType) => value == null || toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);

		public static string op_Addition(string lhs, object rhs) => lhs + rhs;

		/// <summary>An unset slot reads as 0.</summary>
		public static int UnboxInt32(object value) => value == null ? 0 : Convert.ToInt32(value);
	}
}

namespace UnityScript.Lang
{
	/// <summary>A growable list of objects: setting length grows it with nulls or cuts it.</summary>
	public sealed class Array
	{
		readonly List<object> items = new List<object>();

		public int length
		{
			get => items.Count;
			set
			{
				if (value < items.Count) items.RemoveRange(value, items.Count - value);
				while (items.Count < value) items.Add(null);
			}
		}

		public object this[int index] { get => items[index]; set => items[index] = value; }
	}
}
