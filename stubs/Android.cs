// Stand-in for Unity's Android bridge (AndroidJavaObject, AndroidJavaClass): there is no device here, so the
// Java objects record their calls, and the activity's startActivity logs the intent that it was given.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly string className;
		readonly List<string> calls = new List<string>();

		public AndroidJavaObject(string className) => this.className = className;

		// The intent's builder calls return the same object.
		public T Call<T>(string methodName, params object[] args)
		{
			calls.Add(methodName + "(" + string.Join(", ", args) + ")");
			return (T)(object)this;
		}

		public void Call(string methodName, params object[] args)
		{
			calls.Add(methodName + "(" + string.Join(", ", args) + ")");
			if (methodName == "startActivity") Debug.Log(className + ".startActivity " + args[0]);
		}

		// A string field gives its qualified name; an object field, an object of that name.
		public T GetStatic<T>(string fieldName) =>
			(T)(typeof(T) == typeof(string) ? className + "." + fieldName : (object)new AndroidJavaObject(className + "." + fieldName));

		public override string ToString() => className + " " + string.Join(" ", calls);
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
