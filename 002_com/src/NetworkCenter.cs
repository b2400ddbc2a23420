/*
 * Wraps one static game-server client and gives one static method per server request. Each method
 * builds a message, stamps it with the cached user id, sends it, and handles the reply on the main
 * thread through MainThreadRunner. Startup runs CheckVersion to learn the server host and port,
 * then Connect, then Login and InitialGameData. A disconnect handler reconnects, logs in again and
 * replays whatever request was stored in delegateAfterReconnect. Most replies pass through
 * CheckServerError, which hides the loading mask, applies any returned resource status, and sends
 * failures to a red tip or back to the boot scene.
 */
using UnityEngine;
using System.Collections;
using BrariRio.ClientAPI;
using HttpClient;
using com.lantevan.logon;
using com.lantevan.gun;
using com.lantevan.common;
using com.lantevan.Friend;
using System.Collections.Generic;
using com.lantevan.winGift;
using Thrift.Protocol;
using com.lantevan.iap;
using com.lantevan.battle;
using com.lantevan.device;
using com.lantevan.mission;
using com.lantevan.offerwall;
using com.lantevan.shop;
using com.lantevan.userinfo;
using com.lantevan.xAddMessage;
using Lantevan.common;

public class NetworkCenter
{
		/// <summary>
		/// Version-check endpoint: taken from the ZD_VERSION_URL environment variable when it is
		/// set, otherwise the built-in default.
		/// </summary>
		private static readonly string VersionCheckURL = System.Environment.GetEnvironmentVariable ("ZD_VERSION_URL") ?? "http://versioncheck.example:8181";

		private const string ResourcesVersionCheckURL = "http://versioncheck.example:8181";
	
		/// <summary>
		/// Set to true only by Connect. RequestAssetsVersion checks it so it never touches _client
		/// before a client exists.
		/// </summary>
		private static bool _enable = false;
		public static bool isLogin = false;
		/// <summary>
		/// Shared retry counter. ReConnectCorutine uses it for connection attempts and
		/// RequestWinBattle uses it for resend attempts. ConnectServer, ConnectServerAndLogin and a
		/// successful RequestWinBattle reset it to 0.
		/// </summary>
		private static int _connectCount = 0;
		/// <summary>
		/// Cached server user id copied into most requests. It is 0 until Login or InitialGameData
		/// stores the server's value, and UpdateWP refuses to send while it is still 0.
		/// </summary>
		private static int userId;
		private static float _lastConnectTime = 0;

		/// <summary>
		/// Default host and port. CheckVersion replaces both with the server address from the
		/// version response, so it has to finish before Connect for that address to be used.
		/// </summary>
		private static string IP = "gameserver.example";
		private static int Port = 10000;
		
		private static IClient _client;
		/// <summary>
		/// Replay slot: a request that must be resent after a reconnect. Login, InitialGameData,
		/// UpdateTutorial and CheckResourcesVersion fill it before sending and clear it once a
		/// reply arrives.
		/// </summary>
		private static System.Action _delegateAfterReconnect;
		#region callBack
		private static onDisconnect disconnectHandler;
		private static onLogger logHandler;
		private static System.Action callbackAction1;
		private static onMessage messageHandler1;
		private static onMessage messageHandler2;
		private static onMessage messageHandler3;
		private static onMessage messageHandler4;
		private static System.Action callbackAction2;
		private static System.Action callbackAction3;
		private static System.Action callbackAction4;
		private static onMessage messageHandler5;
		private static System.Action callbackAction5;
		private static System.Action callbackAction6;
		#endregion

		/// <summary>
		/// Raised when the player declines to switch to the existing game account found by
		/// BindAccount.
		/// </summary>
		public static event System.Action delegateBindAccountCancel;

		/// <summary>
		/// Static initializers run in textual order, so VersionCheckURL above is already set when
		/// this checker is built. os always yields Android here.
		/// </summary>
		private static VersionCheck apkVersionChecker = new VersionCheck (VersionCheckURL, os.ToString (),
		                                                                      new com.lantevan.message.common.MessageFactory ());
		
		private static VersionCheck resourceVersionChecker = new VersionCheck (VersionCheckURL, os.ToString (),
                                                                              new com.lantevan.message.common.MessageFactory ());
		/// <summary>
		/// Read by ConnectServerAndLogin at reconnect time, so whatever is stored here when the
		/// connection drops is the request that gets replayed.
		/// </summary>
		public static System.Action delegateAfterReconnect {
				get {
						return _delegateAfterReconnect;
				}

				set {
						_delegateAfterReconnect = value;
				}
		}

		public static IClient client {
				get {
						return _client;
				}
		}

		/// <summary>
		/// Builds the client only on the first call. Later calls just try to connect again. The
		/// disconnect handler registered here means every dropped connection triggers a full
		/// reconnect and login. The log callback is registered with an empty body, which discards
		/// client log output.
		/// </summary>
		public static void Connect ()
		{
				if (_client == null) {
						_enable = true;
						_client = new BrariRio.ClientAPI.Client (12, new com.lantevan.zeo.MessageFactory ());
						_client.setGameID (1);
                        _client.regDisconnect(()=>
                        {
                            ConnectServerAndLogin();
                        });

						_client.regLogCallback (delegate(string tag, string message) {
						});
				}

				ConnectServer ();
		}

		/// <summary>
		/// Returns at once when no client exists or it is already connected. In that case callBack
		/// is never invoked, even if a caller passed one. Otherwise it connects to the current IP
		/// and Port and handles the result on the main thread.
		/// </summary>
		public static void ConnectServer (System.Action callBack = null)
		{
				if (_client == null) {
						return;
				}

				if (_client.hasConnected ()) {
						return;
				}

				UnityEngine.Debug.Log ("Connect..." + Time.time);

				_client.connect (IP, Port, delegate(object obj) {
						MainThreadRunner.Run (delegate {	

								if (_client.hasConnected ()) {

										// The mask is left visible in the boot scene and hidden
										// everywhere else.
										if (SceneController.currentScene != SceneType.BootStrap) {
												NetWorkMask.Hide ();
										}
							        _connectCount = 0;
						
										if (callBack != null) {
												callBack ();
												// Clears the captured variable so this closure
												// cannot run the same callback a second time.
												callBack = null;
										}
								} else {
										// A failed attempt is handed to the retry coroutine, which
										// passes the same callback along.
										MainThreadRunner.RunCoroutine (ReConnectCorutine (callBack));
								}
						});

				}, null);
		}

		/// <summary>
		/// Reconnect path used by the disconnect handler: connect, log in, reload game data, then
		/// replay the pending request. The pending request is copied into a local first, because
		/// Login and InitialGameData both write to and clear delegateAfterReconnect before the
		/// replay point is reached.
		/// </summary>
		public static void ConnectServerAndLogin ()
		{
				System.Action pendingRequest = delegateAfterReconnect;
				ConnectServer (delegate {
                       _connectCount=0;
						UnityEngine.Debug.Log ("Login...");
						// needReconnectCallback is false, so this Login does not overwrite the
						// replay slot with a retry of itself. needShowMask is false, so no mask is
						// raised during background recovery.
						Login (delegate {
								InitialGameData (delegate() {
										if (pendingRequest != null) {
												pendingRequest ();
										}
										Debug.Log ("Login success...");
									Log.Normal ("DynamicResources.downloadCallBack!=null=="+(DynamicResources.downloadCallBack != null));

									// Resumes a download callback in DynamicResources once the
									// session has been restored.
									if (DynamicResources.downloadCallBack != null) {
										DynamicResources.downloadCallBack();
									}

								});
						}, false, false, false);


				});
		}


		/// <summary>
		/// Returns true only when a client exists but is not connected. It returns false both
		/// before Connect has ever run and while connected.
		/// </summary>
		public static bool CheckNetWorkConnectError ()
		{
				if (_client == null) {
						return false;
				}

				if (_client != null && _client.hasConnected ()) {
						return false;
				}

				return true;
		}

		/// <summary>
		/// Waits one second between attempts. Attempts 1 to 3 simply reconnect. After that the
		/// Test_Qi scene keeps retrying without limit. Other scenes show a network-error tip
		/// leading to ToFirstPage, except the boot scene (as LoadingView reports it), where retries
		/// stop with no message. Example: the fourth failure in a menu scene makes _connectCount 4,
		/// so the tip appears.
		/// </summary>
		private static IEnumerator ReConnectCorutine (System.Action callBack)
		{
				if (!_client.hasConnected ()) {
						yield return new WaitForSeconds (1);
						_connectCount++;

						if (_connectCount <= 3) {
								ConnectServer (callBack);
						} else {

								if (SceneController.currentScene == SceneType.Test_Qi) {
										ConnectServer (callBack);
								} else {

									if(LoadingView.currentScene!=SceneType.BootStrap)
									{

										TextTips.GetInstance ().Show (StaticData.textSettings.NETWORK_ERROR, false, delegate {
											ToFirstPage();
										});
									}

								}
						}
				}
		}

	public static void DisConnect ()
	{
		if (_client != null) {
			_client.disconnect ();
		}
	}
	
	/// <summary>
	/// With needReconnectCallback true, it stores a retry of itself in the replay slot so a drop
	/// during login resends it. That retry calls Login without the last argument, so
	/// needReconnectCallback defaults to true again.
	/// </summary>
	public static void Login (System.Action delegateLoginCallback = null, bool needShowMask = true, bool needLogonFacebook = false, bool needReconnectCallback = true)
		{
				if (needReconnectCallback) {
						delegateAfterReconnect = delegate {
				                 
									Login (delegateLoginCallback, needShowMask, needLogonFacebook);
						};
				}
				if (needShowMask) {
						NetWorkMask.GetInstance ().Show ();
				}

				LogonRequest request = new LogonRequest ();
				request.Guid = GameGlobal.Guid;

		Log.Normal ("login guid:  " + request.Guid);

				request.GcmRegID = GameGlobal.gcmRegisterID;
				// Hard-coded client version string sent with every logon.
				request.Version = "1.0.10";

				// The client itself is passed as the state argument and comes back as status. The
				// reply handler casts it back to IClient.
				client.sendRequest (0, request, delegate(TBase message, object status) {
						// A null reply means no response. Both buttons of the confirm window retry
						// the whole login.
						if (message == null) {
								ConfirmWindow.GetInstance ().InitialWindow (StaticData.textSettings.NETWORK_ERROR, delegate {
										MainThreadRunner.Run (delegate {
			                                    Login (delegateLoginCallback, needShowMask, needLogonFacebook, true);
										});
								}, delegate {
										MainThreadRunner.Run (delegate {
			                                    Login (delegateLoginCallback, needShowMask, needLogonFacebook, true);
										});
								}, null, false);
						} else {
							
								// Any non-null reply clears the replay slot before it is examined
								// further.
								delegateAfterReconnect = null;
								MainThreadRunner.Run (delegate {
										IClient _client = (IClient)status;
										LogonResponse response = (LogonResponse)message;

										// A uid of 0 means the server gave no account. If it flags
										// an update, the APK update starts; otherwise the login is
										// retried.
										if (response == null || response.Uid == 0) {
												if (needShowMask) {
														NetWorkMask.Hide ();
												}
							
												if (response.NeedUpdate) {
														AssetDownLoadControl.UpdateApk ();
												} else {
														Login (delegateLoginCallback, needShowMask, needLogonFacebook);
												}
										} else {
									
												_client.setUserID ((uint)response.Uid);

												// An update flag outside the boot scene sends the
												// player back to the boot scene. In the boot scene
												// the flag is ignored and login completes normally.
												if (response.NeedUpdate && SceneController.currentScene != SceneType.BootStrap) {
														Log.Warn ("need update");
														NetWorkMask.Hide ();	
														LoadingView.LoadLevelAsync (SceneType.BootStrap);

												} else {
														userId = response.Uid;

						           					// Event state is refreshed on every successful
						           					// login, before the caller's callback runs.
						           					GetEventData();
														if (delegateLoginCallback != null) {
																delegateLoginCallback ();
														}

												}

										}
								});

						}
				}, client);


		}
	/// <summary>
	/// Sends the like request and opens the URL that comes back in the response.
	/// </summary>
	public static void Like(SocialType type)
	{
		NetWorkMask.GetInstance ().Show ();

		SocialLike like = new SocialLike ();
		like.Type = type;
		client.sendRequest (0, like, delegate(TBase message, object status) {

			MainThreadRunner.Run (delegate {
						
				if (CheckServerError (message,null,true)) {
						return;
				}
				
				Application.OpenURL(((SocialLikeResponse)message).Url);
				
		});

		}, client);



	}
		/// <summary>
		/// Replaces the locally held daily-task list with the server's list.
		/// </summary>
		public static void GetTaskList (System.Action callBack)
		{
				NetWorkMask.GetInstance ().Show ();

				ZRequestGetDailyTask requestTaskList = new ZRequestGetDailyTask ();
				requestTaskList.Uid = userId;
				client.sendRequest (0, requestTaskList, delegate(TBase message, object status) {
						MainThreadRunner.Run (delegate {
						
								if (CheckServerError (message,null,true)) {
										return;
								}
				
								ZResponseDailyTask task = (ZResponseDailyTask)message;
								NoticeAndActivityData.dailyTaskList = task.DailyTaskList;
								if (callBack != null) {
										callBack ();
								}
						});

				}, client);

		}

		/// <summary>
		/// Sends without showing the mask. The empty timeout callback means a null reply returns
		/// silently instead of going to ToFirstPage, and needHideMask false leaves any mask from
		/// another request in place.
		/// </summary>
		public static void GetEventData (System.Action callBack = null)
		{
				RequestGetEventState requestEventState = new RequestGetEventState ();
				requestEventState.Uid = userId;
				
				client.sendRequest (0, requestEventState, delegate(TBase message, object status) {
						MainThreadRunner.Run (delegate {
						
								if (CheckServerError (message, delegate {
								
								}, false)) {
										return;
								}
				
								ResponseEventState eventState = (ResponseEventState)message;
								// Only upgrades the flag from false to true. Once set, a later
								// false from the server does not reset it.
								if (!GameGlobal.isShopRefresh) {
										GameGlobal.isShopRefresh = eventState.ShopRefresh;
								}
								GameGlobal.gemsDiscount = eventState.GemsDiscount;
								UserInformation.hasFreeTickets = eventState.HasFreeTicket;
								UserInformation.carryTimes = eventState.CarryCount;
								UserInformation.addFriendPoints = eventState.FriendPoint;
								UserInformation.giftCount = eventState.GiftCount;
								if (callBack != null) {
										callBack ();
								}
						});
				}, client);
		}

		/// <summary>
		/// callBack is invoked without a null check, so callers must supply one. The gift count is
		/// logged after the callback has run.
		/// </summary>
		public static void GetGifts (System.Action<RspGetGift> callBack)
		{
				NetWorkMask.GetInstance ().Show ();
				RequestGetGift requestGift = new RequestGetGift ();
				requestGift.UserId = userId;
				client.sendRequest (0, requestGift, delegate(TBase message, object status) {
						MainThreadRunner.Run (delegate {
								if (CheckServerError (message,null,true)) {
										return;
								}
				
								RspGetGift gifts = (RspGetGift)message;
								callBack (gifts);
					
						Log.Warn("gifts:"+gifts.GiftList.Count);

						});
				}, client);
		}


		/// <summary>
		/// Claims one gift by its string id and runs the optional callback on success.
		/// </summary>
		public static void ClaimGift (string id, System.Action callBack)
		{
				NetWorkMask.GetInstance ().Show ();
				RequestOnReceiveGift request = new RequestOnReceiveGift ();
				request.UserId = userId;
				request.GiftId = id;
				
				client.sendRequest (0, request, delegate(TBase message, object status) {
						MainThreadRunner.Run (delegate {
								ResponseStatus data = message as ResponseStatus;
						
								if (CheckServerError (message,null,true)) {
										return;
								}

								if (callBack != null) {
										callBack ();
								}
					
						});
				}, client);
		}

		/// <summary>
		/// Claims every pending gift in one request.
		/// </summary>
		public static void ClaimAllGifts (System.Action callBack)
		{
				NetWorkMask.GetInstance ().Show ();
				RequestOnReceiveAllGift request = new RequestOnReceiveAllGift ();
				request.UserId = userId;
				
				client.sendRequest (0, request, delegate(TBase message, object status) {
						MainThreadRunner.Run (delegate {
								if (CheckServerError (message,null,true)) {
										return;
								}
				
								if (callBack != null) {
										callBack ();
								}
					
						});
				}, client);
		}
	/// <summary>
	/// Adds amount to task taskId on the server, then applies the server's resulting value locally
	/// by task id, not a locally computed sum.
	/// </summary>
	public static void SubmitDailyTask(short taskId,int amount,System.Action callBack=null)
	{
		NetWorkMask.GetInstance ().Show ();
		RequestUpdateDailyTaskStatus request = new RequestUpdateDailyTaskStatus ();
		request.TaskID = taskId;
		request.IncValue = amount;
		
		client.sendRequest (0, request, delegate(TBase message, object status) {
			MainThreadRunner.Run (delegate {

				if (CheckServerError (message,null,true)) {
					return;
				}

				ResponseUpdateDailyTaskStatus data = (ResponseUpdateDailyTaskStatus)message;
				
				NoticeAndActivityData.RefreshTaskByID(data.TaskID,data.CurrValue); 
				if (callBack != null)
				{
					callBack();
				}
			});
		}, client);
	}

	/// <summary>
	/// Rerolls the daily tasks. On success it records the refresh for analytics, swaps in the new
	/// task list and sets diamonds to the server's total.
	/// </summary>
	public static void RefreshDailyTask(System.Action callBack=null)
	{
		NetWorkMask.GetInstance().Show();
		RefreshTasks request = new RefreshTasks ();
		request.Uid = userId;
		client.sendRequest(0, request, delegate(TBase message, object status)
		                   {
			MainThreadRunner.Run(delegate
			                     {
				if(CheckServerError (message,null,true))
				{
					return;
				}

				ResponseOnRefreshTasks refresh=(ResponseOnRefreshTasks)message;
				DataAnalysis.dailyTaskRefresh();
				NoticeAndActivityData.dailyTaskList=refresh.DailyTaskList;
				UserInformation.diamond=refresh.DiamondAmount;
				if(callBack!=null)
				{
					callBack();
				}
			});

		},client);

	}

		/// <summary>
		/// Links the current guest Guid to a Facebook or Google+ id. The reply decides between two
		/// paths. If the server returns a different Guid, the bind id already belongs to another
		/// account and the player is asked whether to switch. Otherwise the current account keeps
		/// the binding.
		/// </summary>
		public static void BindAccount (string id, bool isFacebook, System.Action delegateCallback)
		{
				string tips = null;
				NetWorkMask.GetInstance ().Show ();
				BindRequest request = new BindRequest ();
				request.BindId = id;
				request.Guid = GameGlobal.Guid;
				if (isFacebook) {
						request.BindType = BindType.Facebook;
				} else {
						request.BindType = BindType.GooglePlus;
				}

				tips = StaticData.textSettings.HAVE_DATA_TIPS;

				client.sendRequest (0, request, delegate(TBase message, object status) {
						MainThreadRunner.Run (delegate {
								// needHideMask is false because the mask must stay up until the
								// first-bind bonus is applied and the branch below is chosen.
								if (CheckServerError (message,null,false)) {
										return;
								}
								BindResponse response = (BindResponse)message;
				
								// The first bind on this account grants the bind bonus locally and
								// logs out of the other provider, so only one social login stays
								// active.
								if (response.FirstBind) {
										//绑定成功
										UserInformation.hasBinded = true;
										UserInformation.diamond+=ConstantData.bindGems;
				
										if (isFacebook) {
												if (NetWorkData.googleLogin == 1) {
														GooglePlusManager.Logout ();
														NetWorkData.googleLogin = 0;
														
												}
												
										} else {
												if (NetWorkData.facebookLogin == 1) {
								                    FacebookManager.instance.FBLogout();
														NetWorkData.facebookLogin = 0;
												}

										}
				
										TipsWordsView.GetInstance().Show(StaticData.textSettings.GET_BIND_GEMS,TipsColor.Golden);
								}
				
				
								NetWorkMask.Hide ();

									Log.Normal("bind guid == gameglobal guid:  " + (response.Guid == GameGlobal.Guid) + "    id : " + response.Guid);


								// Accepting the dialog adopts the returned Guid and uid and
								// records the mapping from provider id to Guid. The ContainsKey
								// check keeps Dictionary.Add from throwing on a duplicate id. The
								// mapping is saved as "providerId,Guid".
								if (response.Guid != null && response.Guid != GameGlobal.Guid) {

										//返回新的游戏内ID
										ConfirmWindow.GetInstance ().InitialWindow (tips, delegate {
						
												NetWorkMask.GetInstance ().Show ();
												GameGlobal.Guid = response.Guid;
						
												userId = response.Uid;
												if (isFacebook) {
														if (!GameGlobal.dictionaryFBtoGuid.ContainsKey (FB.UserId)) {
																GameGlobal.dictionaryFBtoGuid.Add (FB.UserId, GameGlobal.Guid);
																StorageManager.SaveFBID (FB.UserId + "," + GameGlobal.Guid);
														}
							
														// On the Facebook path, the friend list is uploaded
														// before the caller's callback runs, and only then
														// is Google logged out.
														UpdateFBFriends (delegate {
                                     
																if (delegateCallback != null) {
																		delegateCallback ();
																}
								                     if (NetWorkData.googleLogin == 1) {
                                                        NetWorkData.googleLogin = 0;

                                                        GooglePlusManager.Logout();
                                           }

														});
												} else {
														if (!GameGlobal.dictionaryGoogleToGuid.ContainsKey (PlusPlugin.playerID)) {
																GameGlobal.dictionaryGoogleToGuid.Add (PlusPlugin.playerID, GameGlobal.Guid);
																StorageManager.SaveGoogleID (PlusPlugin.playerID + "," + GameGlobal.Guid);
														}
                                        
														if (delegateCallback != null) {
																delegateCallback ();
													
														}
														if (NetWorkData.facebookLogin == 1) {
															NetWorkData.facebookLogin=0;

								                        	FacebookManager.instance.FBLogout();
														}
												}
		
										}, delegate {
						
												// Declining logs out of the provider just used and
												// raises delegateBindAccountCancel. The local
												// account is left unchanged.
												if (isFacebook) {
														if (NetWorkData.facebookLogin == 1) {
																NetWorkData.facebookLogin = 0;
					
                                FacebookManager.instance.FBLogout();
														}
												} else {
														if (NetWorkData.googleLogin == 1) {
																NetWorkData.googleLogin = 0;
																GooglePlusManager.Logout ();
														}
												}
                                
												if (delegateBindAccountCancel != null) {
													
														delegateBindAccountCancel ();
												}
                                
										}, null, false);
					
			
								} else {
										// Same-account path. The mask is raised again, the
										// callback runs (after the friend upload for Facebook),
										// and the provider mapping is recorded right away without
										// waiting for that upload.
										NetWorkMask.GetInstance ().Show ();
										if (isFacebook) {
												UpdateFBFriends (delegate {
						
														if (delegateCallback != null) {
														     delegateCallback ();
														}

												});
										} else {
												if (delegateCallback != null) {
														delegateCallback ();
												}
										}

										if (isFacebook) {
												if (!GameGlobal.dictionaryFBtoGuid.ContainsKey (FB.UserId)) {

							Log.Normal("add facebook id");
														GameGlobal.dictionaryFBtoGuid.Add (FB.UserId, GameGlobal.Guid);

														StorageManager.SaveFBID (FB.UserId + "," + GameGlobal.Guid);
												}
					
										} else {
												if (!GameGlobal.dictionaryGoogleToGuid.ContainsKey (PlusPlugin.playerID)) {
														GameGlobal.dictionaryGoogleToGuid.Add (PlusPlugin.playerID, GameGlobal.Guid);
														StorageManager.SaveGoogleID (PlusPlugin.playerID + "," + GameGlobal.Guid);
												}
					
										}

								}
				            Log.Normal("bind guid:  "+GameGlobal.Guid);

						});

				}, client);
		}

		/// <summary>
		/// Fire-and-forget upload of the cached Facebook friend data. Unlike UpdateFBFriends it
		/// also sends nicknames, and sendInfo is given no reply callback.
		/// </summary>
		public static void UpdateFacebookFriends ()
		{
				NetWorkMask.GetInstance ().Show ();
				RequestUpdateFBFriends fbFriends = new RequestUpdateFBFriends ();
				fbFriends.FbIDs = NetWorkData.UpdateFBFriends.FbIDs;
				fbFriends.ImageUrls = NetWorkData.UpdateFBFriends.ImageUrls;
				fbFriends.NickNames = NetWorkData.UpdateFBFriends.NickNames;
		
				client.sendInfo (0, fbFriends);
		}
	/// <summary>
	/// Rebuilds either the friend list or the stranger list, depending on isFriendsList, by
	/// wrapping each returned companion in a new Friend. The previous list is replaced, not merged.
	/// </summary>
	public static void GetBattleCompanionFriends(bool isFriendsList,System.Action delegateCallback,bool needShowMask=true,bool needFacebook=false,bool needGetPicture=true)
	{
		if(needShowMask)
		{
		  NetWorkMask.GetInstance().Show();
		}
		RequestBattleCompanion request = new RequestBattleCompanion();
		request.UserId = userId;
		request.IsFriends=isFriendsList;
		client.sendRequest(0, request, delegate(TBase message, object status) 
		                   {
			MainThreadRunner.Run(delegate {

								if (CheckServerError (message,null,false)) {
										return;
								}
								if (isFriendsList) {
										NetWorkData.BattleCompanionFriends = new List<Friend> ();
										
										for (int i=0; i<((ResponseBattleCompanion)message).BattleCompanions.Count; i++) {
												Friend friend = new Friend ();
												friend.info = ((ResponseBattleCompanion)message).BattleCompanions [i];
												NetWorkData.BattleCompanionFriends.Add (friend);
										}
								} else {
										NetWorkData.BattleCompanionStrangers = new List<Friend> ();
										
										for (int i=0; i<((ResponseBattleCompanion)message).BattleCompanions.Count; i++) {
												Friend friend = new Friend ();
												friend.info = ((ResponseBattleCompanion)message).BattleCompanions [i];
												NetWorkData.BattleCompanionStrangers.Add (friend);
										}
								}
				
				
								// With needFacebook, picture loading always runs first. Without
								// it, pictures load only when Facebook is logged in and
								// needGetPicture is set. In every branch the caller's callback
								// runs before RefreshCurrentCompanionFriends.
								if (needFacebook) {
										FacebookManager.instance.GetPictures (delegate {
												if(needShowMask)
												{
													NetWorkMask.Hide ();
												}

												if (delegateCallback != null) {
														
														delegateCallback ();
														
												}
												
												NetWorkData.RefreshCurrentCompanionFriends ();
												
										});
								} else {
										if(needShowMask)
										{
											 NetWorkMask.Hide ();
										 }
										if (NetWorkData.facebookLogin == 1 && needGetPicture) {

												FacebookManager.instance.GetPictures (delegate {
														if(needShowMask)
														{
															NetWorkMask.Hide ();
														}
					
														if (delegateCallback != null) {
						
																delegateCallback ();
														
														}
					
														NetWorkData.RefreshCurrentCompanionFriends ();
					
												});
										} else {
												if (delegateCallback != null) {
														
														delegateCallback ();
														
												}
												
												NetWorkData.RefreshCurrentCompanionFriends ();
										}
								}

						});
		
			
		}, client);

	}

		/// <summary>
		/// Uploads Facebook ids and image URLs without showing or hiding the mask. callBack runs
		/// only when CheckServerError finds no error.
		/// </summary>
		public static void UpdateFBFriends (System.Action callBack)
		{
				RequestUpdateFBFriends fbFriends = new RequestUpdateFBFriends ();
				fbFriends.FbIDs = NetWorkData.UpdateFBFriends.FbIDs;
				fbFriends.ImageUrls = NetWorkData.UpdateFBFriends.ImageUrls;
				client.sendRequest (0, fbFriends, delegate(TBase message, object status) {
						MainThreadRunner.Run (delegate {
								if (CheckServerError (message,null,false)) {
										return;
								}
				
								if (callBack != null) {
										callBack ();
								}

						});

				}, client);
		}

		/// <summary>
		/// The avatar index is narrowed to a byte with no range check. In C#'s default unchecked
		/// context, index 300 becomes 44. callBack is invoked without a null check.
		/// </summary>
		public static void UpdateName (string name, int index, System.Action callBack)
		{
				NetWorkMask.GetInstance ().Show ();

				RequestUpdateName updateName = new RequestUpdateName ();
				updateName.Name = name;
				updateName.UserId = userId;
				updateName.AvatarId = (byte)index;
    
				_client.sendRequest (0, updateName, delegate(TBase message, object status) {
						MainThreadRunner.Run (delegate {
						
								if (CheckServerError (message,null,true)) {
										return;
								}
				
								callBack ();

						});

				}, null);
		}

		/// <summary>
		/// The replay slot is set before sending and cleared only after an error-free reply. A drop
		/// in between makes ConnectServerAndLogin resend this tutorial step. The step is narrowed
		/// to short, so values above 32767 wrap.
		/// </summary>
		public static void UpdateTutorial (int tutorial)
		{
				RequestUpdateTutorial updateTutorial = new RequestUpdateTutorial ();
				updateTutorial.Tutorial = (short)tutorial;
				updateTutorial.UserId = userId;

				delegateAfterReconnect = delegate {
						UpdateTutorial (tutorial);
				};
   
				_client.sendRequest (0, updateTutorial, delegate(TBase message, object status) {
						MainThreadRunner.Run (delegate {
						
								if (CheckServerError (message,null,true)) {
										return;
								}
							  
								delegateAfterReconnect = null;
								
						});

				}, null);
		}

		/// <summary>
		/// The title id is narrowed to a byte. The reply is only run through CheckServerError, for
		/// mask hiding and resource updates, and nothing else is done with it.
		/// </summary>
		public static void EquipeTitle (int titleId)
		{
				NetWorkMask.GetInstance ().Show ();

				RequestSetTitle requestTitle = new RequestSetTitle ();
				requestTitle.UserId = userId;
				requestTitle.TitleId = (byte)titleId;
    
				_client.sendRequest (0, requestTitle, delegate(TBase message, object status) {
						MainThreadRunner.Run (delegate {
						
								if (CheckServerError (message,null,true)) {
										return;
								}
				
						});

				}, null);
		}

		/// <summary>
		/// The integer index is cast straight to GunFamily with no range check. As with
		/// EquipeTitle, the reply only goes through CheckServerError.
		/// </summary>
		public static void EquipeGun (int gunId, int index)
		{
				NetWorkMask.GetInstance ().Show ();

				RequestEquipGun requestEquipGun = new RequestEquipGun ();
				requestEquipGun.GunUid = gunId;
				requestEquipGun.Index = (GunFamily)index;

				_client.sendRequest (0, requestEquipGun, delegate(TBase message, object status) {
						MainThreadRunner.Run (delegate {
						
								if (CheckServerError (message,null,true)) {
										return;
								}
				
						});

				}, null);

		}

		/// <summary>
		/// Uses the default CheckServerError arguments, which hide the mask even though this method
		/// never shows one.
		/// </summary>
		public static void UpdateTitle (System.Action<ResponseUpdateTitle> callBack)
		{
				RequestUpdateTitle updateTitle = new RequestUpdateTitle ();
				updateTitle.UserId = userId;

				_client.sendRequest (0, updateTitle, delegate(TBase message, object status) {
						MainThreadRunner.Run (delegate {
						
								if (CheckServerError (message)) {
										return;
								}
					
								ResponseUpdateTitle titleInfo = (ResponseUpdateTitle)message;
								callBack (titleInfo);
						

						});

				}, null);
		}

		/// <summary>
		/// Sends an add-friend operation. The optional callback receives the typed ResponseFriend.
		/// </summary>
		public static void AddFriend (int friendId, System.Action<ResponseFriend> callBack = null)
		{
				NetWorkMask.GetInstance ().Show ();
				RequestFriend requestFriend = new RequestFriend ();
				requestFriend.Operation = FriendOperation.AddFriend;
				requestFriend.UserID = userId;
				requestFriend.FriendID = friendId;

				_client.sendRequest (0, requestFriend, delegate(TBase message, object status) {
						MainThreadRunner.Run (delegate {
						
								if (CheckServerError (message,null,true)) {
										return;
								}
				
								if (callBack != null) {
										callBack ((ResponseFriend)message);
								}
								
						});


				}, null);
		}

		/// <summary>
		/// Loads the full player profile after login. Unlike UpdateTutorial, the replay slot is
		/// cleared as soon as any reply arrives, before the error check. A null reply therefore is
		/// not replayed on a later reconnect.
		/// </summary>
		public static void InitialGameData (System.Action delegateInitCallback, bool needShowMask = false)
		{
            if(needShowMask)
            {
               NetWorkMask.GetInstance().Show();
            }
            
				delegateAfterReconnect = delegate {
						InitialGameData (delegateInitCallback, needShowMask);
				};

				RequestInit requestInfo = new RequestInit ();
				requestInfo.UserId = userId;

				_client.sendRequest (0, requestInfo, delegate(TBase message, object status) {
						MainThreadRunner.Run (delegate {
										delegateAfterReconnect = null;

										if (CheckServerError (message,null,needShowMask)) {
												return;
										}
										ResponseUserInit init = (ResponseUserInit)message;
										UserInformation.initialUserData (init.UserInfo);
										UserInformation.zombieSoulAmount=init.SoulsStones;
										UserInformation.halloweenCount=init.TotalHalloweenCount;
										UserInformation.buyChancesPrice=init.BuySpecialChancePrice;
										UserInformation.startPackerAvailable=init.StarterPackAvailable;

										// The server's user id overwrites the cached one, and the
										// client is told about it too.
										userId = init.UserInfo.UserId;
										_client.setUserID ((uint)userId);
										NoticeAndActivityData.activityList = init.ActivityList;
										NoticeAndActivityData.dailyTaskList = init.DailyTaskList;
					
										NoticeAndActivityData.baseUrl = init.BaseURL;

										UserInformation.hasBinded = init.HasBind;
										UserInformation.freeWPCount=init.FreeWPCnt;

										AssetDownLoadControl.assetDownloadData=init.AssetsDownloadData;
					
										Debug.Log("init help url "+init.BaseURL+init.NoticeText+init.HelpURL+init.StarterPackAvailable);

										// Derives constant tables from the init response before
										// the activity data is built from it.
										ConstantData.GenerateServerData (init);

										NoticeAndActivityData.SetActivityData ();

										GameGlobal.FeedbackId = UserInformation.userID;

										// The caller's callback runs before the optional mask is
										// hidden.
										if (delegateInitCallback != null) {
						
												delegateInitCallback ();
										}

					
										if(needShowMask)
										{
											NetWorkMask.Hide ();
										}
						});
				}, null);
		}

		/// <summary>
		/// Writes the cached user id into the caller's object, then sends it without waiting for a
		/// reply.
		/// </summary>
		public static void UpdateUserInfo (InfoUserInfoUpdate updateInfo)
		{

				updateInfo.UserId = userId;
				client.sendInfo (0, updateInfo);
		}

		/// <summary>
		/// Upgrades the gun identified by uuid. callBack is required and runs only on an error-free
		/// reply.
		/// </summary>
		public static void UpgradeGunLevel (int uuid, System.Action callBack)
		{
				NetWorkMask.GetInstance ().Show ();

				RequestUpgradeGun upGunLevel = new RequestUpgradeGun ();
				upGunLevel.GunUuid = uuid;
				upGunLevel.UserId = userId;
				_client.sendRequest (0, upGunLevel, delegate(TBase message, object status) {
						MainThreadRunner.Run (delegate {
						
								if (CheckServerError (message,null,true)) {
										return;
								}
					
								callBack ();
					
						});

				}, null);
		}

		/// <summary>
		/// Upgrades the tech of one gun family. Resource changes are applied inside
		/// CheckServerError when the reply carries a status.
		/// </summary>
		public static void UpgradeGunTec (GunTechFamilies gunTechFamily, System.Action callBack)
		{
				NetWorkMask.GetInstance ().Show ();
				RequestUpgradeGunTec upGunTec = new RequestUpgradeGunTec ();
				upGunTec.GunTechFamilies = gunTechFamily;
				upGunTec.UserId = userId;
				
				_client.sendRequest (0, upGunTec, delegate(TBase message, object status) {
						MainThreadRunner.Run (delegate {
						
								if (CheckServerError (message,null,true)) {
										return;
								}
				
								callBack ();
					
						});
		
				}, null);
		}

		/// <summary>
		/// Buys amount tickets. The optional callback runs on success.
		/// </summary>
		public static void BuyTickets (int amount, System.Action callBack)
		{
				NetWorkMask.GetInstance ().Show ();
				RequestBuyTicket request = new RequestBuyTicket ();
				request.UserId = userId;
				request.Amount = amount;
				_client.sendRequest (0, request, delegate(TBase message, object status) {
						MainThreadRunner.Run (delegate {
								if (CheckServerError (message,null,true)) {
										return;
								}
								if (callBack != null) {
										callBack ();
								}
						});
					
				}, null);
		}

		/// <summary>
		/// Runs the exchange at index paid with the given cost type. A reply that passes
		/// CheckServerError but has Result false is only logged, and the callback does not run.
		/// </summary>
		public static void ExchangeRewards (CostType type, int index, System.Action<ResponseOnExchange> callBack)
		{
				NetWorkMask.GetInstance ().Show ();
				RequestOnExchange request = new RequestOnExchange ();
				request.UserId = userId;
				request.Index = index;
				request.CostType = type;
		
				_client.sendRequest (0, request, delegate(TBase message, object status) {
						MainThreadRunner.Run (delegate {
				
								if (CheckServerError (message,null,true)) {
										return;
								}
				
								ResponseOnExchange response = (ResponseOnExchange)message;
								if (response.Result) {
										if (callBack != null) {
												callBack (response);
										}
								} else {
										Debug.LogError ("exchange failed");
								}
					
						});
					
				}, null);
		}


		/// <summary>
		/// Sells the gun identified by uuid. callBack is required.
		/// </summary>
		public static void SaleGun (int uuid, System.Action callBack)
		{
				NetWorkMask.GetInstance ().Show ();

				RequestSaleGun saleGun = new RequestSaleGun ();
				saleGun.GunUuid = uuid;
				saleGun.UserId = userId;
				_client.sendRequest (0, saleGun, delegate(TBase message, object status) {
						MainThreadRunner.Run (delegate {
						
								if (CheckServerError (message,null,true)) {
										return;
								}
					
								callBack ();
						});
						
				}, null);
		}

		/// <summary>
		/// The callback runs first. Resources are then updated from response.Status, and the
		/// analytics event reads the device level after that update.
		/// </summary>
		public static void UpgradeDevice (int deviceId, DeviceUpgradeType upgradeType, System.Action<ResponseUpgradeDevice> callBack)
		{
				NetWorkMask.GetInstance ().Show ();
				RequestUpgradeDevice request = new RequestUpgradeDevice ();
				request.UserId = userId;
				request.DeviceId = deviceId;
				request.DeviceUpgradeType = upgradeType;
				_client.sendRequest (0, request, delegate(TBase message, object status) {
						MainThreadRunner.Run (delegate {
								if (CheckServerError (message,null,true)) {
										return;
								}
								ResponseUpgradeDevice response = (ResponseUpgradeDevice)message;
								callBack (response);
								UserInformation.SetResource (response.Status);
								DataAnalysis.UpgradeDevice (deviceId, UserInformation.GetDeviceUpgradeLevel (deviceId, (int)upgradeType), (int)upgradeType);
						});

				}, null);
		}

		/// <summary>
		/// Same order as UpgradeDevice: callback, then resource update, then analytics with the
		/// level read afterwards.
		/// </summary>
		public static void ResearchDevice (int deviceId, System.Action<ResponseResearchDevice> callBack)
		{
				NetWorkMask.GetInstance ().Show ();
				RequestResearchDevice request = new RequestResearchDevice ();
				request.DeviceId = deviceId;
				request.UserId = userId;
				_client.sendRequest (0, request, delegate(TBase message, object status) {
						MainThreadRunner.Run (delegate {
						
								if (CheckServerError (message,null,true)) {
										return;
								}
       
								ResponseResearchDevice response = (ResponseResearchDevice)message;
								callBack (response);
								UserInformation.SetResource (response.Status);
								DataAnalysis.ResearchDevice (deviceId, UserInformation.GetDeviceResearchLevel (deviceId));

						});

				}, null);
		}

		/// <summary>
		/// Both buttons of the network-failure dialog reload the boot scene, so there is no way to
		/// stay in the current scene.
		/// </summary>
		public static void ToFirstPage ()
		{
				Log.Normal (SceneController.currentScene.ToString ());

				ConfirmWindow.GetInstance ().InitialWindow (StaticData.textSettings.NETWORK_FAIL_TEXT, delegate {
						LoadingView.LoadLevelAsync (SceneType.BootStrap);
				}, delegate {
						LoadingView.LoadLevelAsync (SceneType.BootStrap);
				}, null, false);
		   
				
		}

		/// <summary>
		/// Loads main-mission data and the Halloween and combo task progress.
		/// </summary>
		public static void GetMissionData (System.Action callBack)
		{
				NetWorkMask.GetInstance ().Show ();
				RequestMission missionRequest = new RequestMission ();
				missionRequest.UserId = userId;

				_client.sendRequest (0, missionRequest, delegate(TBase message, object status) {
						MainThreadRunner.Run (delegate {
						
								if (CheckServerError (message,null,true)) {
										return;
								}
	
								MissionProInfo info = (MissionProInfo)message;

								MissionData.initialMainMissionData (info.Mission);
				MissionData.halloweenIndex=info.HalloweenUnlockedTaskId;
								// The Halloween index is capped at 9. Example: 12 from the server
								// is stored as 9.
								if(MissionData.halloweenIndex>9)
								{
									MissionData.halloweenIndex=9;
								}
				MissionData.leftHalloweenCount=info.LeftHalloweenCount;
								// When TaskUnlockData holds key 3011, its value becomes
								// currentComboTaskIndex. Otherwise the index is reset to 0.
								if(info.TaskUnlockData.ContainsKey(3011))
								{
									MissionData.currentComboTaskIndex=info.TaskUnlockData[3011];
									Debug.LogWarning("Combo :"+info.TaskUnlockData[3011]);
								}
								else
								{
									MissionData.currentComboTaskIndex=0;
								}
								if (callBack != null) {
										callBack ();
								}
						});

				}, null);
		}

		/// <summary>
		/// Fetches shop data of the requested type. The typed response goes to callBack, which must
		/// not be null.
		/// </summary>
		public static void GetShopData (RequestShopType requestType, System.Action<ResponseShopInfo> callBack)
		{
				NetWorkMask.GetInstance ().Show ();
				RequestShopInfo shopInfo = new RequestShopInfo ();
				shopInfo.UserId = userId;
				shopInfo.RequestType = requestType;

				_client.sendRequest (0, shopInfo, delegate(TBase message, object status) {
						MainThreadRunner.Run (delegate {
						
								if (CheckServerError (message,null,true)) {
										return;
								}
				
								callBack ((ResponseShopInfo)message);
					
						});

				}, null);
		}

		public static void BuyCommodity (int commodityID, double discount, System.Action<ResponseBuyCommodity> callBack)
		{
				NetWorkMask.GetInstance ().Show ();

				RequestBuyCommodity buyCommodity = new RequestBuyCommodity ();
				buyCommodity.UserId = userId;
				buyCommodity.CommodityId = commodityID;
				// The cast truncates the fractional part. Example: 85.6 is sent as 85.
				buyCommodity.Discount = (int)discount;

				_client.sendRequest (0, buyCommodity, delegate(TBase message, object status) {
						MainThreadRunner.Run (delegate {
								if (CheckServerError (message,null,true)) {
										return;
								}
								ResponseBuyCommodity response = (ResponseBuyCommodity)message;
								callBack (response);
				
								// Resources are applied after the callback, so the callback sees
								// the values from before the purchase.
								UserInformation.SetResource (response.UserStatus);

						});

				}, null);
		}

		/// <summary>
		/// Requests a gacha draw. The typed response goes straight to callBack.
		/// </summary>
		public static void RequestGacha (System.Action<RspOnGacha> callBack)
		{
				NetWorkMask.GetInstance ().Show ();
				RequestOnGacha onGacha = new RequestOnGacha ();
				onGacha.UserId = userId;

				_client.sendRequest (0, onGacha, delegate(TBase message, object status) {
						MainThreadRunner.Run (delegate {
								if (CheckServerError (message,null,true)) {
										return;
								}
								callBack ((RspOnGacha)message);
							
						});

				}, null);
		}

		/// <summary>
		/// Buys more fight chances. The next price and the gem total are taken from the server
		/// before the callback runs.
		/// </summary>
		public static void RequestAddFightChances (System.Action callBack)
		{
				NetWorkMask.GetInstance ().Show ();
				RequestAddChances request = new RequestAddChances ();
				request.UserId = userId;
				
				_client.sendRequest (0, request, delegate(TBase message, object status) {
						MainThreadRunner.Run (delegate {
						
								if (CheckServerError (message,null,true)) {
										return;
								}
				
								RspAddChances addChance = (RspAddChances)message;
								if (addChance != null) {
					
										UserInformation.buyChancesPrice = addChance.NextPrice;
										UserInformation.diamond = addChance.CurrGems;
										callBack ();
								} 
					
						});

				}, null);
		}

		/// <summary>
		/// The task id is narrowed to a byte, so ids above 255 wrap. Example: 260 becomes 4.
		/// </summary>
		public static void RequestGetTaskReward (int taskId, System.Action<ResponseGetReward> callBack)
		{
				NetWorkMask.GetInstance ().Show ();
				RequestGetReward request = new RequestGetReward ();
				request.Uid = userId;
				request.TaskID = (byte)taskId;

				_client.sendRequest (0, request, delegate(TBase message, object status) {
						MainThreadRunner.Run (delegate {
						
								if (CheckServerError (message,null,true)) {
										return;
								}
				
								callBack ((ResponseGetReward)message);

					
						});

				}, null);
		}
	public static void UpdateWP(UpdateWPType type,System.Action<ResponseUpdateWP> callBack)
	{
		// Nothing is sent before a user id is known, and the callback is not invoked.
		if(userId==0)
		{
			return;
		}
		NetWorkMask.GetInstance().Show();
		RequestUpdateWP request = new RequestUpdateWP();
		request.UserId = userId;
		request.OperationType = type;
		_client.sendRequest(0, request, delegate(TBase message, object status) 
		{
			MainThreadRunner.Run(delegate {

				// A status reply with Result false hides the mask and returns quietly. This skips
				// CheckServerError, which would otherwise send the player to the first page.
				if(message is ResponseWithStatus && ((ResponseWithStatus)message).Result==false)
				{
					NetWorkMask.Hide();
					return;
				}

				if(CheckServerError (message,null,true))
				{
					return;
				}

				// Exceptions thrown by the callback are logged here and do not escape the
				// main-thread runner.
				try
				{

				callBack(((ResponseUpdateWP)message));
				}
				catch(System.Exception e)
				{
					Debug.LogException(e);
				}
				
			});
			
			
		}, null);
		
	}
		/// <summary>
		/// The response type is the same ResponseUpdateWP that UpdateWP uses. Exceptions from
		/// analytics, the cast or the callback are logged, not rethrown.
		/// </summary>
		public static void RequestGoBattle (int taskId, int friendId, System.Action<ResponseUpdateWP> callBack)
		{
				NetWorkMask.GetInstance ().Show ();
				RequestBeginBattle request = new RequestBeginBattle ();
				// The mission type comes from the digits above the last five of taskId, minus one.
				// Example: 203005 / 100000 = 2 in integer division, so the value is 1.
				request.MissionType = (MissionType)((int)(taskId / 100000) - 1);
				request.UserId = userId;
				request.TaskId = taskId;
				request.FriendId = friendId;

				_client.sendRequest (0, request, delegate(TBase message, object status) {
						MainThreadRunner.Run (delegate {
										if (CheckServerError (message,null,true)) {
												return;
										}
										try {
                     DataAnalysis.BeginBattle();
								       	ResponseUpdateWP response = (ResponseUpdateWP)message;
								        
												callBack (response);
										} catch (System.Exception e) {

												Debug.LogException (e);
										}
						});

				}, null);
		}
	

	
		/// <summary>
		/// Reports a finished battle and its gains. A missing reply resends the same request.
		/// </summary>
		public static void RequestWinBattle (int gainSoul, int taskId, int gainCoins, int gainMaterials, int zombieAmount,int carryID,bool isPerfect,System.Action<RspOnFinishBattle> callBack)
		{
				NetWorkMask.GetInstance ().Show ();
				RequestFinishBattle request = new RequestFinishBattle ();
				request.UserId = userId;
				request.TaskId = taskId;
				request.GainSoulStones = gainSoul;
				request.GainCoins = gainCoins;
				request.GainMaterialAmount = gainMaterials;
				
				request.KilledZombieAmount = zombieAmount;
				request.IsPerfectFinish=isPerfect;
				request.CarryId=carryID;

				_client.sendRequest (0, request, delegate(TBase message, object status) {
						MainThreadRunner.Run (delegate {
				
								// This timeout callback reuses the shared _connectCount. The first
								// 3 null replies resend the request; the next one goes to
								// ToFirstPage. Because a timeout callback is supplied,
								// CheckServerError itself does not call ToFirstPage on a null
								// reply.
								if (CheckServerError (message,delegate {_connectCount ++;
						                    
													if (_connectCount <= 3) {
														
														RequestWinBattle (gainSoul, taskId, gainCoins,gainMaterials,zombieAmount,carryID,isPerfect ,callBack);
				
													} else {
				
														ToFirstPage ();
				
													}
				}, true)) {
										return;
								}
								// A successful reply resets the shared counter, so a later failure
								// gets its full 3 retries.
								_connectCount = 0;
								callBack ((RspOnFinishBattle)message);
							

						});

				}, null);

		}

		/// <summary>
		/// Returns true when the reply should stop the caller. A null reply runs timeOutCallBack if
		/// one is given; without one it goes to ToFirstPage. ServerException, and
		/// ResponseWithStatus with Result false, also go to ToFirstPage. A ResponseStatus with a
		/// nonzero RetCode instead shows its server message as a red tip and leaves the scene
		/// alone. Successful status replies and bare UserStatus replies update local resources.
		/// </summary>
		private static bool CheckServerError (TBase message, System.Action timeOutCallBack = null, bool needHideMask = true)
		{
				Log.Normal ("Check Response:" + message);
		
				bool flag = true;
		
				// The mask is hidden before any checks, so even successful replies drop it when
				// needHideMask is true.
				if (needHideMask) {
						NetWorkMask.Hide ();
				}
		
				bool hasError = false;
				string failMessage = "Sorry, Time out. Please login again. ";
				if (message == null) {
						Debug.LogError ("message null!");
						hasError = true;
						if (timeOutCallBack != null) {
								timeOutCallBack ();
								return true;
						}
			
				} else {
						if (message is ServerException) {
								ServerException obj = (ServerException)message;
								hasError = true;
						} else if (message is com.lantevan.userinfo.ResponseWithStatus) {
								ResponseWithStatus r = (ResponseWithStatus)message;
								if (r.Result) {
										UserInformation.SetResource (r.Status);
								} else {
										hasError = true;
								}
						} else if (message is com.lantevan.userinfo.UserStatus) {
								UserInformation.SetResource ((UserStatus)message);
						}
            else if(message is com.lantevan.common.ResponseStatus)
            {
                ResponseStatus response=(ResponseStatus)message;
                if(response.RetCode!=0)
                {
                 Debug.LogError("Server Operation Failed:"+response.Msg);
                 hasError=true;
                 // Clearing flag picks the red-tip path below instead of ToFirstPage.
                 flag=false;
                 failMessage=response.Msg;
                }

            }

		
				}
		
				if (hasError && flag) {
						ToFirstPage ();
				} else if (hasError) {
						TipsWordsView.GetInstance ().Show (failMessage, TipsColor.Red);
				}
		
				return hasError;
		}

		#region check version
		/// <summary>
		/// Fixed platform value used for the version checkers and the asset-version request.
		/// </summary>
		public static OS os {
				get {
						return OS.Android;
				}
		}

		/// <summary>
		/// Must run before Connect, because it sets IP and Port. With no network, or with no
		/// response, a dialog offers a retry with the same arguments or quits the application.
		/// </summary>
		public static void CheckVersion (int checkVersionCount, System.Action<VersionResponse> onDone)
		{
				NetworkReachability net = Application.internetReachability;
				Log.Normal ("check version  net:   " + net);

		if (net==NetworkReachability.NotReachable) {

			ConfirmWindow.GetInstance().InitialWindow(StaticData.textSettings.NETWORK_ERROR, delegate {
				CheckVersion(checkVersionCount, onDone);
			}, delegate {
				Application.Quit ();
			}, null, false);
			return;
				}



				// Sends the package id and client version. The response is handled on the main
				// thread.
				apkVersionChecker.asynCheckVersion (checkVersionCount, "com.lantevan.zew",
		                                    "1.0.10", 
                                           	delegate(VersionResponse response, object param) {
				Log.Normal ("asynCheckVersion update:" + (response == null));
                MainThreadRunner.Run (delegate {
			if (response == null) {
					
				ConfirmWindow.GetInstance().InitialWindow(StaticData.textSettings.NETWORK_ERROR, delegate {
					CheckVersion(checkVersionCount, onDone);
				}, delegate {
					Application.Quit ();
				}, null, false);
					

			} else {
									
					// An empty server URL is treated as maintenance, and both buttons quit.
					if (response.serverUrl == null || response.serverUrl == string.Empty) {

							ConfirmWindow.GetInstance().InitialWindow(StaticData.textSettings.SERVER_MAINTENANCE, delegate {
													Application.Quit ();
							}, delegate {
													Application.Quit ();
							}, null, false);

							return;
					}
									// serverUrl must have the form "host:port". Example:
									// "abc:9000" gives IP "abc" and Port 9000. A missing or
									// non-numeric part makes the indexing or int.Parse throw.
									string[] URL = response.serverUrl.Split (':');

									AssetDownLoadControl.needUpdateForce=response.forceUpdate;

									IP = URL [0];
									Port = int.Parse (URL [1]);
									
									Debug.LogWarning ("IP:" + IP + "port:" + Port);
									onDone (response);



						}

                });
                                    
						}, null);
		}

		/// <summary>
		/// The replay slot is set before the check and cleared after onDone. onDone receives null
		/// when the reply is not an AssetVersionInfo.
		/// </summary>
		public static void CheckResourcesVersion (int moduleIndex, int currentResourcesVersion, System.Action<AssetVersionInfo> onDone)
		{
				delegateAfterReconnect = delegate {
						CheckResourcesVersion (moduleIndex, currentResourcesVersion, onDone);
				};
		Log.Normal ("asynCheckResourceVersion start");
				resourceVersionChecker.asynCheckResourceVersion ("com.lantevan.zew", moduleIndex
                                                             , currentResourcesVersion, 
                                                            	delegate(TBase tMsg, object param) {
						Log.Normal ("asynCheckResourceVersion end");
                        MainThreadRunner.Run (delegate {
						AssetVersionInfo response=tMsg as AssetVersionInfo;
						                             onDone (response);
						                             delegateAfterReconnect = null;
                        });

                                                                                          }, null);
		}
   
		/// <summary>
		/// Returns without calling onDone when Connect has never run.
		/// </summary>
		public static void RequestAssetsVersion (System.Action<AssetVersionInfo> onDone)
		{
				if(!_enable)
				{
	
						return;
				}
				RequestAssetVersion requestVersion = new RequestAssetVersion ();
				requestVersion.Os = OS.Android;
	
                _client.sendRequest (0, requestVersion, delegate(TBase message, object status) {
           		MainThreadRunner.Run (delegate {
						if (CheckServerError (message,null,true)) {
				
								return;
						}
                                    onDone(message as AssetVersionInfo);
                             	});
                                                                                                                   
						}, null);
		}
		#endregion

	/// <summary>
	/// Starts the download as a coroutine on the main-thread runner and returns immediately.
	/// </summary>
	public static void DownLoadFile(string URL,System.Action<byte[]> onDone,System.Action<float> onProgress=null)
	{
		MainThreadRunner.RunCoroutine (RoutineDownloadFile(URL,onDone,onProgress));
	   
	}
	/// <summary>
	/// Reports progress once per frame until the request finishes. Yielding a plain value waits one
	/// frame in Unity coroutines. On error onDone receives null; otherwise it receives the
	/// downloaded bytes.
	/// </summary>
	static System.Collections.IEnumerator  RoutineDownloadFile(string URL,System.Action<byte[]> onDone,System.Action<float> onProgress=null)
	{
		Log.Normal("startDownload:  "+URL);

				WWW www = new WWW (URL);

				while (!www.isDone) {
						if (onProgress != null) {
								onProgress (www.progress);
						}
						
						yield return true;
				}
				Log.Normal("www.error:   "+www.error);
				if (www.error != null) {
						onDone (null);
				} else {
						onDone (www.bytes);
				}
		    
	}


	/// <summary>
	/// The analytics event is recorded before the request is sent, whatever the outcome. No mask is
	/// shown, though CheckServerError still hides one.
	/// </summary>
	public static void RequestRevive (int amount, System.Action callBack)
	{
		DataAnalysis.BuyRevive();
		RequestSubDiamond request = new RequestSubDiamond ();
		request.UserId = userId;
		request.Amount = amount;
		
		_client.sendRequest (0, request, delegate(TBase message, object status) {
			MainThreadRunner.Run (delegate {
				if (CheckServerError (message,null,true)) {
					return;
				}
				callBack ();

			});
			
		}, null);
	}

	/// <summary>
	/// onDone runs straight from the client's reply callback, not through MainThreadRunner and
	/// without CheckServerError. It receives null when the reply is not a ResponseVerifyIAP.
	/// </summary>
	public static void VerifyPurchase (List<VerifyPara> verifyList, System.Action<ResponseVerifyIAP> onDone)
	{
		RequestVerifyIAP request = new RequestVerifyIAP ();
		request.Uid = UserInformation.userID;
		request.ParaList = verifyList;
		request.BillingType = BillingType.GOOGLE;
		request.IsBuy = true;
		_client.sendRequest (0, request,  delegate(TBase message, object status) {

			onDone(message as ResponseVerifyIAP);
			
		}, null);
	}

	/// <summary>
	/// Same request with IsBuy false. Unlike VerifyPurchase, the reply is checked for errors and
	/// handled on the main thread.
	/// </summary>
	public static void VerifyConsume (List<VerifyPara> verifyList, System.Action<ResponseVerifyIAP> onDone)
	{
		RequestVerifyIAP request = new RequestVerifyIAP ();
		request.Uid = UserInformation.userID;
		request.BillingType = BillingType.GOOGLE;
		request.ParaList = verifyList;
		request.IsBuy = false;
		_client.sendRequest (0, request, delegate(TBase message, object status) {

			MainThreadRunner.Run (delegate {
				if (CheckServerError (message,null,true)) {
					return;
				}
				
				onDone (message as ResponseVerifyIAP);
			});
			
		}, null);
	}

	/// <summary>
	/// Amazon receipt variant of VerifyConsume, using its own request type but the same response
	/// type.
	/// </summary>
	public static void VerifyConsumeAmazon (List<VVerifyAmazon> verifyList, System.Action<ResponseVerifyIAP> onDone)
	{
		VRequestVerifyAmazonIAB request = new VRequestVerifyAmazonIAB ();
		request.Uid = UserInformation.userID;
		request.ParaList = verifyList;
		_client.sendRequest (0, request, delegate(TBase message, object status) {

			MainThreadRunner.Run (delegate {
				if (CheckServerError (message,null,true)) {
					return;
				}
				
				onDone (message as ResponseVerifyIAP);
			});
			
		}, null);
	}
	/// <summary>
	/// Adds amount of the given request type for the given reason. The mask is hidden again after
	/// the callback, although CheckServerError has already hidden it.
	/// </summary>
	public static void AddGemsForUpgrade(RequestType type,ReasonType reasonType,int amount,System.Action callback)
	{
		NetWorkMask.GetInstance().Show();
		RequestAdd request = new RequestAdd();
		request.UserId = UserInformation.userID;
		request.RequestType = type;
		request.Amount = amount;
		request.Reason=reasonType;

		_client.sendRequest(0, request, delegate(TBase message, object status) {
			Log.Normal("add gems back:  ");
			MainThreadRunner.Run(delegate {
				
				if (CheckServerError (message,null,true)) {
					return;
				}
				
				if (callback != null) {
					callback ();
				}
				NetWorkMask.Hide();
				
			});
			
		}, null);
	}

	/// <summary>
	/// Sends the same request and takes the same steps as AddGemsForUpgrade.
	/// </summary>
	public static void AddGems(RequestType type,ReasonType reasonType, int amount, System.Action callback)
	{
		NetWorkMask.GetInstance().Show();
		RequestAdd request = new RequestAdd();
		request.UserId = UserInformation.userID;
		request.RequestType = type;
		request.Amount = amount;
		request.Reason=reasonType;

		_client.sendRequest(0, request, delegate(TBase message, object status) {
			Log.Normal("add gems back:  ");
			MainThreadRunner.Run(delegate {
				
				if (CheckServerError (message,null,true)) {
					return;
				}
				
				if (callback != null) {
					callback ();
				}
		         NetWorkMask.Hide();

			});
			
		}, null);
	}
	
	/// <summary>
	/// CheckServerError has already hidden the mask. The second Hide here runs only when a callback
	/// is given.
	/// </summary>
	public static void SetNotification (bool setOn, System.Action callback)
	{

		NetWorkMask.GetInstance ().Show ();
		RequestSetNotification request = new RequestSetNotification ();
		request.Uid = UserInformation.userID;
		request.Open = setOn;
		
		_client.sendRequest (0, request, delegate(TBase message, object status) {
			MainThreadRunner.Run (delegate {
				if (CheckServerError (message,null,true)) {
					return;
				}
				
				if (callback != null) {
					callback ();
					NetWorkMask.Hide ();
				}
			});
		}, null);
	}

	public static void OfferwallComplete (OfferwallType type, int amount, string spId, System.Action callback)
	{
		NetWorkMask.GetInstance ().Show ();

		ReqCompleteOfferwall request = new ReqCompleteOfferwall ();
		request.UserId = UserInformation.userID;
		request.Type = type;
		request.Amount = amount;
		request.SpId = spId;
		_client.sendRequest (0, request, delegate(TBase message, object status) {
			MainThreadRunner.Run (delegate {
				// A status reply with Result false returns quietly without CheckServerError.
				ResponseWithStatus result = message as ResponseWithStatus;
				if (result != null && result.Result == false) {
					NetWorkMask.Hide ();
					return;
				}
				if (CheckServerError (message,null,true)) {
					return;
				}
                // On success the offerwall daily task is advanced locally by one and the
                // daily-task UI is rechecked.
                NoticeAndActivityData.RefreshTaskByAddOne(com.lantevan.logon.TaskType.Offerwall);
                UIListenerControl.CheckDailyTack();
				if (callback != null) {
					callback ();
					NetWorkMask.Hide();
				}
			});
		}, null);
	}
	/// <summary>
	/// The only request here sent with 1 as the first argument instead of 0. The empty callback
	/// ignores the reply.
	/// </summary>
	public static void CompleteAssetDownload(byte assetId)
	{
	   SRequestDownloadResource request=new SRequestDownloadResource();
	   request.UserId=UserInformation.userID;
	   request.ResourceId=assetId;
	   _client.sendRequest(1,request, delegate(TBase message, object status) {}, null);
	}
    /// <summary>
    /// Sent with sendInfo, with no reply awaited. The watch-video task counter is advanced locally
    /// right away, even if the server never records the event.
    /// </summary>
    public static void WatchVideoComplete(VideoType type)
    {
        ReqVideoFinish request=new ReqVideoFinish();
        request.UserId=UserInformation.userID;
        request.VideoType=type;
        _client.sendInfo(request);
        NoticeAndActivityData.RefreshTaskByAddOne(com.lantevan.logon.TaskType.WatchVideo);
        UIListenerControl.CheckDailyTack();
    }
}
