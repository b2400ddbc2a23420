// Stand-in for the Facebook Unity SDK (5.x/6.0): the user is not logged in and cancels every dialog.
using System.Collections.Generic;
using Facebook;
using UnityEngine;

namespace Facebook
{
	public delegate void FacebookDelegate(FBResult result);

	public delegate void InitDelegate();

	public delegate void HideUnityDelegate(bool isUnityShown);

	public enum HttpMethod
	{
		GET,
		POST,
		DELETE
	}
}

public class FBResult
{
	private string _text;
	private string _error;
	private Texture2D _texture;

	public FBResult(string text, Texture2D texture = null, string error = null)
	{
		_text = text;
		_texture = texture;
		_error = error;
	}

	public string Text
	{
		get { return _text; }
	}

	public string Error
	{
		get { return _error; }
	}

	public Texture2D Texture
	{
		get { return _texture; }
	}

	internal static FBResult Cancelled()
	{
		return new FBResult("{\"cancelled\":true}");
	}

	internal static FBResult NotLoggedIn()
	{
		return new FBResult("{\"error\":{\"message\":\"An active access token must be used.\",\"code\":2500}}", null, "400 Bad Request");
	}
}

public sealed class FB
{
	public static bool IsLoggedIn
	{
		get { return false; }
	}

	public static string UserId
	{
		get { return string.Empty; }
	}

	/// <summary>
	/// Unlike the SDK, init finishes at once: onInitComplete runs before Init returns, and
	/// onHideUnity is never called.
	/// </summary>
	public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null, string authResponse = null)
	{
		if (onInitComplete != null)
			onInitComplete();
	}

	public static void PublishInstall(FacebookDelegate callback = null)
	{
		if (callback != null)
			callback(new FBResult(string.Empty));
	}

	public static void Login(string scope = "", FacebookDelegate callback = null)
	{
		if (callback != null)
			callback(FBResult.Cancelled());
	}

	public static void Logout()
	{
	}

	/// <summary>
	/// Every Graph API call fails as without an access token; query, method and formData are
	/// ignored.
	/// </summary>
	public static void API(string query, HttpMethod method, FacebookDelegate callback = null, Dictionary<string, string> formData = null)
	{
		if (callback != null)
			callback(FBResult.NotLoggedIn());
	}

	public static void Feed(string toId = "", string link = "", string linkName = "", string linkCaption = "", string linkDescription = "", string picture = "", string mediaSource = "", string actionName = "", string actionLink = "", string reference = "", Dictionary<string, string[]> properties = null, FacebookDelegate callback = null)
	{
		if (callback != null)
			callback(FBResult.Cancelled());
	}

	public static void AppRequest(string message, string[] to = null, string filters = "", string[] excludeIds = null, int? maxRecipients = null, string data = "", string title = "", FacebookDelegate callback = null)
	{
		if (callback != null)
			callback(FBResult.Cancelled());
	}

	public sealed class Canvas
	{
		public static void Pay(string product, string action = "purchaseitem", int quantity = 1, int? quantityMin = null, int? quantityMax = null, string requestId = null, string pricepointId = null, string testCurrency = null, FacebookDelegate callback = null)
		{
			if (callback != null)
				callback(FBResult.Cancelled());
		}
	}
}
