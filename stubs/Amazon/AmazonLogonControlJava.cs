// Stand-in for the Java class com.lantevan.amazonlogon.AmazonLogonControl: no user is logged in and every log-on is cancelled.
using UnityEngine;

internal class AmazonLogonControlJava
{
	public const string ClassName = "com.lantevan.amazonlogon.AmazonLogonControl";

	private static AndroidJavaProxy _logonListener;
	private static AndroidJavaProxy _logoutListener;

	public static void Call(string methodName, object[] args)
	{
		switch (methodName)
		{
		case "setLogonListener":
			_logonListener = (AndroidJavaProxy)args[0];
			break;
		case "setLogoutListener":
			_logoutListener = (AndroidJavaProxy)args[0];
			break;
		case "logon":
			if (_logonListener != null)
				_logonListener.Invoke("onCancel", new object[0]);
			break;
		case "logout":
			if (_logoutListener != null)
				_logoutListener.Invoke("onSuccess", new object[0]);
			break;
		}
	}
}
