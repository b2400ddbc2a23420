// Stand-in for Unity's Java object bridge: calls do nothing and return defaults (a Java object is one that does nothing), except on the Java classes stood in for in stubs.
using System;

namespace UnityEngine
{
	public delegate void AndroidJavaRunnable();

	public class AndroidJavaObject : IDisposable
	{
		private string _className;

		public AndroidJavaObject(string className, params object[] args)
		{
			_className = className;
		}

		public void Call(string methodName, params object[] args)
		{
			if (_className == AmazonLogonControlJava.ClassName)
				AmazonLogonControlJava.Call(methodName, args);
		}

		public ReturnType Call<ReturnType>(string methodName, params object[] args)
		{
			return Default<ReturnType>(methodName);
		}

		public void CallStatic(string methodName, params object[] args)
		{
		}

		public FieldType GetStatic<FieldType>(string fieldName)
		{
			return Default<FieldType>(fieldName);
		}

		// A Java object answers as one that does nothing.
		static T Default<T>(string name)
		{
			if (typeof(T) == typeof(AndroidJavaObject))
				return (T)(object)new AndroidJavaObject(name);
			return default(T);
		}

		public void Dispose()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}

	public class AndroidJavaProxy
	{
		public readonly string javaInterface;

		public AndroidJavaProxy(string javaInterface)
		{
			this.javaInterface = javaInterface;
		}

		/// <summary>
		/// Java calls reach the C# method of the same name, public or not.
		/// </summary>
		public virtual AndroidJavaObject Invoke(string methodName, object[] args)
		{
			System.Reflection.MethodInfo method = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(this, args);
			return null;
		}
	}

	public class AndroidJNI
	{
		public static int AttachCurrentThread()
		{
			return 0;
		}
	}
}
