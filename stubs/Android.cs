// Stands in for the Unity engine's Android bridge to Java classes.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		public void CallStatic (string methodName, params object[] args)
		{
			throw new NotSupportedException ("no Java here");
		}

		public T CallStatic<T> (string methodName, params object[] args)
		{
			throw new NotSupportedException ("no Java here");
		}

		public T GetStatic<T> (string fieldName)
		{
			throw new NotSupportedException ("no Java here");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className)
		{
		}
	}

	public class AndroidJavaProxy
	{
		public AndroidJavaProxy (string javaInterface)
		{
		}
	}
}
