// Stands in for the Unity engine's Android bridge: a Java class is the stand-in class of the same
// name (C# namespace = Java package), and the Java side calls a proxy's methods by name.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		protected Type type;

		public void CallStatic (string methodName, params object[] args)
		{
			Call (methodName, args);
		}

		public T CallStatic<T> (string methodName, params object[] args)
		{
			return (T)Call (methodName, args);
		}

		public T GetStatic<T> (string fieldName)
		{
			return (T)type.GetField (fieldName).GetValue (null);
		}

		private object Call (string methodName, object[] args)
		{
			MethodInfo method = type.GetMethods ().First (m => m.IsStatic && m.Name == methodName && m.GetParameters ().Length == args.Length);
			return method.Invoke (null, args);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className)
		{
			type = typeof(AndroidJavaClass).Assembly.GetType (className, true);
		}
	}

	public class AndroidJavaProxy
	{
		public AndroidJavaProxy (string javaInterface)
		{
		}

		public virtual object Invoke (string methodName, object[] args)
		{
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return method.Invoke (this, args);
		}
	}
}
