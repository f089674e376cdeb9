// Stand-in for the UnityScript runtime's UnityScript.Lang.Array that GameOver keeps its table in; written from this project's callers.
using System.Collections.Generic;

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
