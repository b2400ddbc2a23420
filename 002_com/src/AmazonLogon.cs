/*
 * Wraps a Java logon control object through Unity's Android bridge. Init creates that object,
 * hands it the current activity and stores it. Every other static member forwards a call to the
 * stored object by Java method name, so Init must run first. Logon only logs whether the object is
 * still null before calling it. The three listener classes implement nested Java interfaces
 * through AndroidJavaProxy. Java calls their private methods by name, and each method runs the
 * Action given to its constructor.
 */
using System;
using UnityEngine;


public class AmazonLogon
{
	public const string PACKAGE = "com.lantevan.amazonlogon";
	public const string ClassName_logonControl = "com.lantevan.amazonlogon.AmazonLogonControl";
	/// <summary>
	/// Set only by Init and null until then.
	/// </summary>
	private static AndroidJavaObject _amazonLogonControl;

	public static void Init()
	{
		_amazonLogonControl = new AndroidJavaObject(ClassName_logonControl);
		_amazonLogonControl.Call("init", AndroidSystem.currentActivity);
	}
	
	public static void Logon()
	{
		Log.Error("amazon logon:  " + (_amazonLogonControl == null));
		_amazonLogonControl.Call("logon");
	}	

	public static void Logout()
	{
		_amazonLogonControl.Call("logout");
	}

	public static string UserId
	{
		get
		{
			// The id is asked for from the Java side on each read and is not cached here.
			return _amazonLogonControl.Call<string>("getUserId");
		}
	}

	public static void SetLogonListener(onLogonListener listener)
	{
		_amazonLogonControl.Call("setLogonListener", listener);
	}

	public static void SetLogoutListener(onLogoutListener listener)
	{
		_amazonLogonControl.Call("setLogoutListener", listener);
	}

	public static void SetGetProfileListener(onGetProfileListener listener)
	{
		_amazonLogonControl.Call("setGetProfileListener", listener);
	}
}

public class onLogonListener : AndroidJavaProxy
{
	private Action _success;
	private Action _error;
	private Action _cancel;

	/// <summary>
	/// Appending $onLogonListener to the outer class name is how the JVM names a nested interface.
	/// The private method names below must match that interface's methods.
	/// </summary>
	public onLogonListener(Action onSuccess, Action onError, Action onCancel) :
	base(AmazonLogon.ClassName_logonControl + "$onLogonListener")
	{
		_success = onSuccess;
		_error = onError;
		_cancel = onCancel;
	}	

	private void onError()
	{
		_error();
	}

	private void onSuccess()
	{
		_success();
	}

	private void onCancel()
	{
		_cancel();
	}
}

public class onGetProfileListener : AndroidJavaProxy
{
	private Action _success;
	private Action _error;

	public onGetProfileListener(Action success, Action error) :
	base(AmazonLogon.ClassName_logonControl + "$onGetProfileListener")
	{
		_success = success;
		_error = error;
	}
	
	private void onError()
	{
		_error();
	}
	
	private void onSuccess()
	{
		_success();
	}
}

public class onLogoutListener : AndroidJavaProxy
{
	private Action _success;
	private Action _error;
	
	public onLogoutListener(Action success, Action error) :
	base(AmazonLogon.ClassName_logonControl + "$onLogoutListener")
	{
		_success = success;
		_error = error;
	}
	
	private void onError()
	{
		_error();
	}
	
	private void onSuccess()
	{
		_success();
	}
}
