/*
 * Wraps the Facebook SDK in a scene singleton that initializes it with a ten-second timeout, logs
 * the player in and then runs a chain of game-server calls. After login, GetFBInfo asks the Graph
 * API for the player's name and friends, fills NetWorkData with them and binds or updates the
 * account. GetPictures downloads profile pictures, or reloads cached ones, into TextureRegions.
 * Callbacks passed to FBLogin and GetFBInfo are kept in fields and called at the end of their
 * chains; delegateFBLogonField is raised when initialization or login fails on the loading scene.
 * Sharing, inviting and paying pass straight to the SDK, and a share result drives a revive.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Facebook;
using com.lantevan.Friend;
using LitJson;




public class FacebookManager : MonoBehaviour
{
	
	private const string FACEBOOK_ID = "facebookid";
	
	/// <summary>
	/// Set by the instance getter and cleared in OnDestroy.
	/// </summary>
	private static FacebookManager _instance;
	
	/// <summary>
	/// Overwritten from PlayerPrefs on every read of facebookId, so PlayerPrefs holds the real
	/// value.
	/// </summary>
	private string _facebookId;
	/// <summary>
	/// Becomes true only in OnInitComplete before the timeout. FBLogin uses it to choose between
	/// initializing first and logging in directly.
	/// </summary>
	private bool _init = false;
	
	/// <summary>
	/// Set when the ten-second check fires before initialization finished; a later OnInitComplete
	/// then returns without logging in.
	/// </summary>
	private bool _logonTimeout = false;
	private float _logonStartTime = 0;

	public event System.Action delegateFBLogonField;
	
	/// <summary>
	/// OnFBGetFriends comes from GetFBInfo and runs after the account bind or friend update.
	/// OnFBLogon comes from FBLogin and runs at the end of the login chain. Each new call replaces
	/// the stored callback.
	/// </summary>
	private System.Action OnFBGetFriends;
	private System.Action OnFBLogon;
	/// <summary>
	/// Set by GetPictures and GetFBImage. GetWWWpicture builds its file paths from it, so it must
	/// be set before that coroutine runs.
	/// </summary>
	private string directroyPath;

	//facebook feed properties
	public bool IncludeFeedProperties;
	public string FeedToId = string.Empty;
	public string FeedLink = "https://game.example/page";
	public string FeedLinkName = "Zombie Evil 2";
	public string FeedLinkCaption = "An amazing game!";
	public string FeedLinkDescription = "Zombie Evil 2 has finally arrived! The hit zombie shoot em up returns with more action than ever!";
	public string FeedPicture = string.Empty;
	public string FeedMediaSource = string.Empty;
	public string FeedActionName = string.Empty;
	public string FeedActionLink = string.Empty;
	public string FeedReference = string.Empty;
	/// <summary>
	/// Passed to FB.Feed only when IncludeFeedProperties is true; otherwise null is passed.
	/// </summary>
	Dictionary<string, string[]> FeedProperties = new Dictionary<string, string[]>();
	
	
	private static FacebookDelegate ye;
	
	/// <summary>
	/// With no FacebookManager in the scene, creates a new GameObject that carries one. With
	/// several, keeps the first found and destroys the other components, leaving their GameObjects
	/// in place. Once set, the cached reference is returned until OnDestroy clears it.
	/// </summary>
	public static FacebookManager instance
	{
		get
		{
			if (_instance == null)
			{
				Object[] check = FindSceneObjectsOfType(typeof(FacebookManager));
				if (check.Length == 0)
				{
					GameObject go = new GameObject("FacebookManager");
					_instance = go.AddComponent<FacebookManager>();
				}
				else if (check.Length == 1)
				{
					_instance = check[0] as FacebookManager;
				}
				//singleton enforcement:
				else if (check.Length > 1)
				{
					for (int counter = 1; counter < check.Length; counter++)
					{
						Destroy(check[counter]);
					}
					_instance = check[0] as FacebookManager;
				}
			}
			return _instance;
		}
	}		
	
	
	void Awake()
	{
		

	}
	
	/// <summary>
	/// Clearing the static reference makes the next instance access find or create a manager
	/// instead of returning a destroyed one.
	/// </summary>
	void OnDestroy()
	{
		_instance = null;
	}
	
	/// <summary>
	/// Initializes the SDK and publishes the install without the login timeout and without setting
	/// _init, so FBLogin still runs FBInit later.
	/// </summary>
	public void Init()
	{
		Log.Normal("time start:  " + Time.time);
		StartCoroutine("fbInit");
	}
	
	private IEnumerator fbInit()
	{
		FB.Init(delegate() {
            FB.PublishInstall(delegate(FBResult result) { Log.Normal("facebook publish ok:  ");});
			
			Log.Normal("facebook init ok:  " + Time.time);
        }, null);
		yield return true;
		
	}
	
	public void FBInit()
	{
		// The start time is recorded before the timeout check starts, because that check measures
		// elapsed time from it.
		_logonStartTime = Time.time;
		_logonTimeout = false;
		FB.Init(this.OnInitComplete, this.OnHideUnity);
		StartCoroutine("facebookLogonTimeoutCheck");

	}

	/// <summary>
	/// Checks once per second until more than 10 seconds have passed since FBInit, so the timeout
	/// fires between 10 and about 11 seconds. If the SDK has not reported init by then, login is
	/// abandoned.
	/// </summary>
	private IEnumerator facebookLogonTimeoutCheck()
	{
		while (Time.time - _logonStartTime <= 10.0f)
		{
			yield return new WaitForSeconds(1.0f);
		}
		
		if (!_init)
		{
			_logonTimeout = true;
			NetWorkMask.Hide();
			// The error window appears only on the loading scene; both of its buttons reset
			// facebookLogin to 0 and raise delegateFBLogonField.
			if (SceneController.currentScene == SceneController.Scene.Loading)
			{	
				ConfirmWindow.GetInstance().InitialWindow(StaticData.textSettings.CONNECT_FB_ERROR, () => {NetWorkData.facebookLogin = 0; if(delegateFBLogonField != null) delegateFBLogonField();}, () => {NetWorkData.facebookLogin = 0; if(delegateFBLogonField != null) delegateFBLogonField(); });
			}
		}
	}
	
    public string facebookId
    {
        get
        {
            // Defaults to "12345" when nothing is stored. LoginCallback treats that default like a
            // known account and logs in without asking.
            _facebookId = PlayerPrefs.GetString(FACEBOOK_ID, "12345");
            return _facebookId;
        }
        set
        {
            _facebookId = value;
            PlayerPrefs.SetString(FACEBOOK_ID, _facebookId);
        }
    }
	
 	public void OnInitComplete()
	{
		UnityEngine.Debug.LogError("facebook init over");
		
		// A late init after the timeout is ignored, so no login starts once the error path has
		// run.
		if (_logonTimeout) return;
		
		_init = true;
		
		// A session that is already logged in skips the login dialog and goes straight to
		// LoginCallback with a null result, which LoginCallback does not read.
		if (!FB.IsLoggedIn)
		{
			FB.Login("email,publish_actions", this.LoginCallback);
		}
		else
		{
			LoginCallback();
		}
	}
	
	public void OnHideUnity(bool isgamein)
	{
		UnityEngine.Debug.Log("on hide unity:   " + isgamein);
	}
	
	/// <summary>
	/// Shows the network mask except on the loading scene and keeps the callback for the end of
	/// LoginCallback's chain. The first call initializes and logs in through OnInitComplete; later
	/// calls log in directly.
	/// </summary>
	public void FBLogin(System.Action delegateBindFBCallback)
	{
		if(SceneController.currentScene != SceneController.Scene.Loading) NetWorkMask.GetInstance().Show();
		OnFBLogon = delegateBindFBCallback;
		
		if (!_init)
		{
			FBInit();
		}
		else
		{
			FB.Login("email,publish_actions", this.LoginCallback);
		}		
	}
	
	private void LoginCallback(FBResult result = null)
	{
		Log.Normal("zombieevil facebook callback:  " + FB.IsLoggedIn);
		NetWorkMask.Hide();

		if (FB.IsLoggedIn)
		{
			NetWorkData.fbUserid = FB.UserId;
			NetWorkData.facebookLastLogonDay = System.DateTime.Now.Day;
			Log.Normal("facebook id:  " + FB.UserId + "   network data id:  " + NetWorkData.fbUserid);
			
			foreach (string key in GameGlobal.dictionaryFBtoGuid.Keys) {
				Log.Normal("key :  " + key + "  value:  " + GameGlobal.dictionaryFBtoGuid[key]);
			}
			
			
			Log.Normal("GameGlobal.dictionaryFBtoGuid.ContainsKey(FB.UserId):  " + GameGlobal.dictionaryFBtoGuid.ContainsKey(FB.UserId));
			// Goes straight on when this Facebook id already maps to a game guid or the stored id
			// is still the default; otherwise the player is asked first.
			if (GameGlobal.dictionaryFBtoGuid.ContainsKey(FB.UserId) || facebookId.Equals("12345") )
			{
				if(SceneController.currentScene != SceneController.Scene.Loading) NetWorkMask.GetInstance().Show();
				Log.Normal("=========facebook =========login");
				// The order is server login, then GetFBInfo (name, friends and account bind), then
				// InitialGameData, then GetBattleCompanionFriends, and only then OnFBLogon and
				// hiding the mask. Each step starts inside the previous step's callback.
				NetworkCenter.Login(()=> {
					
					if(SceneController.currentScene != SceneController.Scene.Loading) NetWorkMask.GetInstance().Show();
					Log.Normal("=========facebook =========get fb info");
					
					GetFBInfo(()=>{
						
						if(SceneController.currentScene != SceneController.Scene.Loading) NetWorkMask.GetInstance().Show();
						Log.Normal("=========facebook =========InitialGameData");
						
						NetworkCenter.InitialGameData(()=>{
							
							if(SceneController.currentScene != SceneController.Scene.Loading) NetWorkMask.GetInstance().Show();
							Log.Normal("=========facebook =========GetBattleCompanionFriends");
							
							NetworkCenter.GetBattleCompanionFriends(true,()=>{
								if(OnFBLogon != null) OnFBLogon();
								NetWorkMask.Hide();
							},false, true);
						},false);
					});
				},false, true);
			}//end if game data.
			else
			{
				// Confirming creates a new game guid and runs the same chain. The cancel action
				// acts only on the loading scene, where it resets facebookLogin to 0 and logs in
				// without fetching Facebook data.
				ConfirmWindow.GetInstance().InitialWindow(StaticData.textSettings.CHANGE_FB,
					()=>{
						if(SceneController.currentScene != SceneController.Scene.Loading) NetWorkMask.GetInstance().Show();
						GameGlobal.Guid = System.Guid.NewGuid().ToString();
						NetworkCenter.Login(()=> {
							GetFBInfo(()=>{
								NetworkCenter.InitialGameData(()=>{
									NetworkCenter.GetBattleCompanionFriends(true,()=>{
										if(OnFBLogon != null) OnFBLogon();
										NetWorkMask.Hide();
									},false, true);
								},false);
							});
						},false, true);	
					},
					()=>{
						if (SceneController.currentScene == SceneController.Scene.Loading)
						{
							if(SceneController.currentScene != SceneController.Scene.Loading) NetWorkMask.GetInstance().Show();
							
							NetWorkData.facebookLogin = 0;
							NetworkCenter.Login(()=> {
								NetworkCenter.InitialGameData(()=>{
									NetworkCenter.GetBattleCompanionFriends(true,()=>{
										if(OnFBLogon != null) OnFBLogon();
										NetWorkMask.Hide();
									},false, false);
								},false);
							},true, false, true);
							
						}
					});
					
			}
		}
		else
		{
			// On failure, facebookLogin is reset to 0 and the error window is shown only on the
			// loading scene.
			NetWorkData.facebookLogin = 0;
			NetWorkMask.Hide();
			if (SceneController.currentScene == SceneController.Scene.Loading)
			{
				ConfirmWindow.GetInstance().InitialWindow(StaticData.textSettings.CONNECT_FB_ERROR, () => {if(delegateFBLogonField != null) delegateFBLogonField(); }, () => {if(delegateFBLogonField != null) delegateFBLogonField(); });	
			}
		}
	}
	
	/// <summary>
	/// Sends two Graph API requests. The name reply only sets NetWorkData.FBName, while the friends
	/// reply leads on to the stored callback.
	/// </summary>
	public void GetFBInfo(System.Action delegateBindFBCallback)
	{
		OnFBGetFriends = delegateBindFBCallback;
		FB.API("me?fields=name", HttpMethod.GET, GetNameCallback);		//获取个人信息
		FB.API("me/friends?fields=installed,picture,name", HttpMethod.GET, GetFriendsCallback);
	}
	
	private void GetFriendsCallback(FBResult result)
	{
		
		UnityEngine.Debug.LogError("facebook callback:  " + result.Text);
		// On error the chain stops here: the stored callback is not called, and only the loading
		// scene shows the error window.
		if (!string.IsNullOrEmpty(result.Error))
		{
			NetWorkMask.Hide();
			if (SceneController.currentScene == SceneController.Scene.Loading)
			{
				ConfirmWindow.GetInstance().InitialWindow(StaticData.textSettings.CONNECT_FB_ERROR, () => {if(delegateFBLogonField != null) delegateFBLogonField(); }, () => {if(delegateFBLogonField != null) delegateFBLogonField(); });
			}
			return;
		}
		// Expects {"data":[...]}, with each friend holding id, name and picture.data.url. The
		// three lists are filled at the same index, so entry i of each belongs to the same friend;
		// two friends give three lists of length 2.
		JsonData arrayJd = JsonMapper.ToObject(result.Text);		//json数列
		JsonData array = arrayJd["data"];					//json数据结构
		NetWorkData.UpdateFBFriends = new RequestUpdateFBFriends();
		NetWorkData.UpdateFBFriends.ImageUrls = new List<string>();
		NetWorkData.UpdateFBFriends.NickNames = new List<string>();
		NetWorkData.UpdateFBFriends.FbIDs = new List<string>();
		for (int i = 0; i < array.Count; i++)
		{
			NetWorkData.UpdateFBFriends.ImageUrls.Add(GetPictureUrl(array[i]["picture"]));
			NetWorkData.UpdateFBFriends.FbIDs.Add(array[i]["id"].ToString());
			NetWorkData.UpdateFBFriends.NickNames.Add(array[i]["name"].ToString());
		}
		// facebookLogin is 0 until a GetWWWpicture run completes and after login failures, and in
		// that case the account is bound to FB.UserId. Once GetWWWpicture has set it to 1, only
		// the friend list is sent.
		if(NetWorkData.facebookLogin == 0)
		{
			UnityEngine.Debug.LogError("bindaccount start");
			NetworkCenter.BindAccount(FB.UserId, true, ()=> {
				UnityEngine.Debug.LogError("bindaccount callback" + (OnFBGetFriends==null));
				if(OnFBGetFriends != null) OnFBGetFriends();
					});
		}
		else
		{
			NetworkCenter.UpdateFBFriends(()=> {if(OnFBGetFriends != null) OnFBGetFriends();});
		}
	}
	
	public void GetPictures(System.Action GetPictureBack = null)
	{
		// The directory is set and created here, before GetWWWpicture starts, because that
		// coroutine builds its cache paths from directroyPath.
		directroyPath = Application.persistentDataPath + "/Cache/Facebook";
		UnityEngine.Debug.Log("facebook directroyPath:   " + directroyPath);
		if (!Directory.Exists(directroyPath))
		{
			UnityEngine.Debug.Log("facebook create directroypath");
			Directory.CreateDirectory(directroyPath);
		}
			
		// Both coroutines run side by side, and only the friends' picture routine calls
		// GetPictureBack.
		StartCoroutine(GetWWWpicture(GetPictureBack));

		StartCoroutine("GetFBImage");
	}

	private IEnumerator GetFBImage()
	{
		directroyPath = Application.persistentDataPath + "/Cache/Facebook";
		UnityEngine.Debug.Log("facebook directroyPath:   " + directroyPath);
		StorageManager.ExistOrCreateDirAbsolutely(directroyPath);
	
		string filePath = directroyPath + "/" + NetWorkData.fbUserid +".jpg";

		UnityEngine.Debug.Log("facebook gulili directroypath:   " + filePath);

		// Requests a 120 by 120 profile picture for the stored user id and also keeps the URL in
		// UserInformation.imageURL.
		string url = "https://graph.facebook.com/"+ NetWorkData.fbUserid +"/picture?width=120&height=120";
		UserInformation.imageURL = url;
		
		WWW picture;

		if(!File.Exists(filePath))
		{
			picture = new WWW(url);
			yield return picture;
			
			byte[] pngData = picture.texture.EncodeToPNG();
			File.WriteAllBytes(filePath, pngData);
			TextureRegion textRegion = new TextureRegion();
			
			textRegion.Init(picture.texture, new Shader[]{ShaderAssetManager.Load("TransColorZGreater", typeof(Shader)) as Shader});
			
			NetWorkData.FBImage = textRegion.texture;
		}
		else
		{
			string tempUrl = "file://" + filePath;

			UnityEngine.Debug.Log("facebook get picture:   2 start");

			picture = new WWW(tempUrl);
			UnityEngine.Debug.Log("facebook get picture:   2 end");

			yield return picture;
			TextureRegion textRegion = ScriptableObject.CreateInstance<TextureRegion>();
			// Only logs whether that shader exists; the shaders actually used come from
			// ShaderAssetManager.
			UnityEngine.Debug.Log("facebook shader is null:   "+ (Shader.Find("Lantevan2D/UnlitTransparentVertexColor") == null));

			textRegion.Init(picture.texture, new Shader[]{ShaderAssetManager.Load("TransColorZGreater", typeof(Shader)) as Shader});
			
			NetWorkData.FBImage = textRegion.texture;
		}
	}
	
	private IEnumerator GetWWWpicture(System.Action getPicturesBack = null)
	{
		int i = 0;
		
		// Friends are handled one after another, each waiting for its own request, so the loop
		// takes as long as all requests together.
		while (i < NetWorkData.BattleCompanionFriends.Count)
		{
			if (NetWorkData.BattleCompanionFriends[i].info.ImageUrl != null)
			{
				string filePath = directroyPath + "/" + NetWorkData.BattleCompanionFriends[i].info.UserId + ".jpg";
				WWW picture;
				
				string url = NetWorkData.BattleCompanionFriends[i].info.ImageUrl;
				
				// Downloads only when no cached file exists and the URL does not end in gif. Every
				// other case, including an uncached gif URL, reads from the cache path.
				if (!File.Exists(filePath) && !url.EndsWith("gif"))
				{
					picture = new WWW(url);
					yield return picture;
					byte[] pngData = picture.texture.EncodeToPNG();
					File.WriteAllBytes(filePath, pngData);
					TextureRegion textRegion = new TextureRegion();
					
					textRegion.Init(picture.texture, new Shader[]{ShaderAssetManager.Load("TransColorZGreater", typeof(Shader)) as Shader, 
																 ShaderAssetManager.Load("UnlitTransparentVertexColor", typeof(Shader)) as Shader});
					NetWorkData.BattleCompanionFriends[i].facebookImage = textRegion;
				}
				else
				{
					string tempUrl = "file://" + filePath;
					picture = new WWW(tempUrl);
					yield return picture;
					TextureRegion textRegion = ScriptableObject.CreateInstance<TextureRegion>();
					textRegion.Init(picture.texture, new Shader[]{ShaderAssetManager.Load("TransColorZGreater", typeof(Shader)) as Shader, 
																 ShaderAssetManager.Load("UnlitTransparentVertexColor", typeof(Shader)) as Shader});
					NetWorkData.BattleCompanionFriends[i].facebookImage = textRegion;
				}
			}//end if Fb!=null
			i++;
		}//end while

		// Set after every friend is processed, which switches later GetFriendsCallback runs from
		// BindAccount to UpdateFBFriends.
		NetWorkData.facebookLogin = 1;
		UserInfoListeners.ChangeUserinfo();
		if(getPicturesBack != null) 
		{
			getPicturesBack();
		}
	}
	
	/// <summary>
	/// A friend's picture node has the shape {"data":{"url":...}}; returns that url as text.
	/// </summary>
	string GetPictureUrl(JsonData jsonData)
	{
		JsonData jd = jsonData["data"];
		return jd["url"].ToString();
	}
	
	private void GetNameCallback(FBResult result)
	{
		JsonData arrayJd = JsonMapper.ToObject(result.Text);		//json数列
		UnityEngine.Debug.LogError("facebook name:  " + arrayJd["name"].ToString());
		NetWorkData.FBName = arrayJd["name"].ToString();
	}
	
	//获取FB头像图片的返回函数
	private void ApiCallback(FBResult result)
	{
		NetWorkData.FBImage = result.Texture;
	}
	
	public void FBLogout()
	{
		// Logs out and notifies listeners only while logged in; otherwise nothing happens.
		if (FB.IsLoggedIn)
		{
			FB.Logout();
			UserInfoListeners.LogouFB();
		}
	}
	
	
	public void FBPublishInstall()
	{
		FB.PublishInstall(PublishComplete);
	}
	
	static void PublishComplete(FBResult result)
	{
		UnityEngine.Debug.Log("publish response: " + result.Text);
	}
	
	public void FBShare()
	{
		UnityEngine.Debug.Log("facebook share");
		Dictionary<string, string[]> feedProperties = null;
		if (IncludeFeedProperties)
		{
			feedProperties = FeedProperties;
		}
		FB.Feed(FeedToId, FeedLink, FeedLinkName, FeedLinkCaption, FeedLinkDescription, FeedPicture, FeedMediaSource, FeedActionName, FeedActionLink, FeedReference, feedProperties, ShareCallBack);
	}
	
	void ShareCallBack(FBResult response = null)
	{
		UnityEngine.Debug.Log("share facebook" + response.Text);
		// Any response text containing "id" counts as a successful share: the player is revived,
		// the revive-by-share flag is set and one share use is taken away. Any other response only
		// ends the revive state.
		if (response.Text.Contains("id"))
		{
			DataAnalysis.ShareRevive();
			GamingUIControler.Revive();
			GameFlag.hasRevivedByShare = true;
			UserInformation.shareTimes--;
		}
		else
		{
			GameFlag.duringRevive = false;
		}
	}
	
	public void FBInvite()
	{
		UnityEngine.Debug.Log("facebook invite");
		FacebookDelegate callBack = InviteCallback;
		// Sends an app request with that message, giving no recipients, filters or extra data.
		FB.AppRequest("come play zombie online", null, string.Empty, null, null, string.Empty, string.Empty, callBack);
	}
	
	void InviteCallback(FBResult response)
	{
		UnityEngine.Debug.Log("facebook invite callback:   " + response.Text);
	}
	
	public void FBPay()
	{
		FB.Canvas.Pay("YOUR_PRODUCT_URL", "purchaseitem", 2, null, null, null, null, null,
			delegate(FBResult response) {
				UnityEngine.Debug.Log("facebook FBPay:   " + response.Text);
			});
	}

	public void FBGetImage()
	{
	}
	
}
