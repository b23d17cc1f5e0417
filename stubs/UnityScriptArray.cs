// Stand-in for UnityScript's Array (UnityScript.Lang) and for the Boo.Lang namespace that UnityScript code imports.
using System.Collections;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly ArrayList items = new ArrayList();

		// Setting an index past the end grows the array, filling with null.
		public object this[int index]
		{
			get => items[index];
			set
			{
				while (items.Count <= index) items.Add(null);
				items[index] = value;
			}
		}

		public void sort() => items.Sort();
	}
}

namespace Boo.Lang
{
	// Only so that the scripts' using finds the namespace.
	public static class Builtins { }
}
