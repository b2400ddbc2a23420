/*
 * Runs in-app purchases of gem and package products for the Google Play and Amazon stores,
 * checking each one with the game server before crediting it. On Android, LaunchPurchase starts
 * the store flow and sends the signature and signed JSON to the server. It then consumes purchases
 * the server accepts and sends them for a consume check, after which NotifyPurchaseDone copies the
 * server's currency totals into UserInformation. ConsumeCachedItems repeats the check and consume
 * steps for products still owned in the store inventory once Setup has succeeded. Amazon receipts
 * go through listeners set by AmazonInit to a server check and then NotifyPurchaseDone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FTRuntime;
using UnityEngine;
using com.lantevan.iap;
using com.lantevan.userinfo;

public class IAPHelper
{
    private const string publicKey = "YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY";
	public static event Action onPurchaseDone;
	/// <summary>
	/// Set only by the StartSetup callback; RoutineConsumeCachedItems waits on it before it queries
	/// the inventory.
	/// </summary>
	private static bool _isSetup = false;
	private static List<string> _orderIds = new List<string>();

	private static string _gemsId;
	private static int _gemsIndex;

	/// <summary>
	/// Must be called before a purchase completes: _gemsIndex drives the analytics call and the
	/// package branch in NotifyPurchaseDone, and _gemsId is sent by ProcessConsumeVerify.
	/// </summary>
	public static void SetGemsID(int gemsIndex)
	{
		_gemsIndex = gemsIndex;
		_gemsId = gemsIndex.ToString(); ;
	}

	/// <summary>
	/// Product IDs that RoutineConsumeCachedItems looks up in the inventory, in array order; a
	/// suffix need not match its position, for example "zeo_buy_diamon_6" sits at index 4.
	/// </summary>
	public static string[] iapEvent =
	{
		"zeo_buy_diamon_0",
		"zeo_buy_diamon_1",
		"zeo_buy_diamon_2",
		"zeo_buy_diamon_3",
		"zeo_buy_diamon_6",
		"zeo_buy_diamon_4",
        "zeo_buy_diamon_5",
        "zeo_buy_package_1"
	};

	public static void Setup()
	{
        Log.Error("iap helper setup:  ");
		// Init must run before StartSetup, and setup finishes asynchronously, so _isSetup stays
		// false until the callback reports the result.
		AndroidIab.Init(publicKey);
        AndroidIab.StartSetup((res) =>
        {
			_isSetup = res.isSuccess;
            Log.Error("iap helper setup:success  :  " + _isSetup);
        });
	}

	public static void AmazonInit()
	{
		AmazonIab.Init();
		AmazonSetListenrs();
	}

	/// <summary>
	/// Applies a server response that has already been verified: it shows the gain, overwrites
	/// local currency with the server totals, handles the package case and the first-purchase
	/// bonus, and then notifies listeners.
	/// </summary>
	public static void NotifyPurchaseDone(ResponseVerifyIAP response)
	{
		UserStatus status = response.UserStatus;

        // The gain is computed before diamond is overwritten below; with diamond 100 and
        // CurrDiamonds 160 the tip reads "you get 60 gems".
        TipsWordsView.GetInstance().Show("pay success, you get " + (status.CurrDiamonds - UserInformation.diamond) + " gems", TipsColor.Golden);

		UserInformation.diamond = status.CurrDiamonds;
		UserInformation.upgradeStones = status.CurrStones;
		UserInformation.coins = status.CurrCoins;
        DataAnalysis.BuyGems(_gemsIndex);
		// Only purchases registered with index 7 take this branch, which also adds every gun ID
		// the server returned.
		if(_gemsIndex==7)
		{
			PlayerPrefControler.inHalloweenTime=172800;
			UserInformation.startPackerAvailable = false;
			if(response.Guns!=null)
			{
				foreach(int gunId in response.Guns)
				{
					UserInformation.AddGun(1205,0,0,gunId);
					Debug.Log("startpack Add new gun:"+gunId);
					// Taken after AddGun, so Count - 1 is the index of the last entry in gunList.
					MenuController.AddNewGun(UserInformation.gunList.Count-1);
				}
			}
		}


        // isPaidUser is set here, so the three bonus tickets are granted once.
        if (!UserInformation.isPaidUser)
        {
            UserInformation.tickets += 3;
            UserInformation.isPaidUser = true;

            TipsWordsView.GetInstance().Show("Get First Purchase Bonus!", TipsColor.Golden);

        }

        if (onPurchaseDone != null)
        {
            onPurchaseDone();
        }

        if (!UserInformation.hasBinded)
        {
            BindingTipsWindow.instance.Show();
        }
	}

	public static void AmazonSetListenrs()
	{
		// amazon
		AmazonIab.SetPurchaseListener((receipt) =>
		{
			Log.Error("amazon purchase success");

			var verifyAmazon = new VVerifyAmazon();
			verifyAmazon.ReciptID = receipt.id;
			Log.Error("amazon user id:  " + AmazonIab.userId);
			verifyAmazon.UserID = AmazonIab.userId;

			List<VVerifyAmazon> list = new List<VVerifyAmazon>();
			list.Add(verifyAmazon);

			NetworkCenter.VerifyConsumeAmazon(list, (obj) =>
			{
				Log.Error("amazon purchage response");
				NotifyPurchaseDone(obj);
			});

		}, (obj) =>
		{
		});

		AmazonIab.SetGetUserDataListener(() =>
		{
			Log.Error("get user data success");
		}, () =>
		{

		});

		// Purchase updates reuse the generic consume check, with the Amazon receipt ID passed as
		// Signature and no signed data.
		AmazonIab.SetPurchaseUpdateListener((receipt)=>
		{
			var apiVerify = new VerifyPara();

			apiVerify.Signature = receipt.id;

			var paras = new List<VerifyPara>();
			paras.Add(apiVerify);

			NetworkCenter.VerifyConsume(paras,(resp)=>
			{
				NotifyPurchaseDone(resp);
			});
		},()=>
		{

		});
	}

    private static void ShowInvaildPurchase(string error = "")
    {
        // With the default empty error this is false, so calls without an error text show no
        // dialog.
        if (error.Contains("already owned"))
        {
            ConfirmWindow.GetInstance().InitialWindow("Payment has problem.Back into the game, you will get already purchase gems", null, null, null, false);
        }
    }

    private static void ProcessPurchaseVerify(Purchase purchase, VerifyResult verifyResult)
    {
        if (purchase == null)
        {
            return;
        }
        if (verifyResult == null)
        {
            return;
        }
        Debug.Log(verifyResult);
        // Only Invalid and Valid are handled; any other result does nothing here.
        switch (verifyResult.Result)
        {
            case IAPResult.Invalid:
                ShowInvaildPurchase();
                DataAnalysis.PayFailed(verifyResult.Result.ToString());
                break;

            case IAPResult.Valid:
                // The store purchase is consumed first, and only a successful consume is sent for
                // the server's consume check.
                AndroidIab.ConsumeAsync(purchase, (pur, consumeResult) =>
                    {
                        Debug.Log(consumeResult);

                        if (!consumeResult.isSuccess)
                        {
                            DataAnalysis.PayFailed(consumeResult.ToString());
                            return;
                        }

                        var apiVerify = new VerifyPara();

                        apiVerify.Signature = purchase.GetSignature();
                        apiVerify.SignedData = purchase.GetOriginalJson();

                        var paras = new List<VerifyPara>();
                        paras.Add(apiVerify);

                        NetworkCenter.VerifyConsume(paras, (consumeVerify) =>
                            {
                                ProcessConsumeVerify(consumeVerify);

                            });

                    });
                break;

        }

    }

    /// <summary>
    /// NotifyPurchaseDone runs once per valid entry, each time with the whole response and its
    /// totals.
    /// </summary>
    private static void ProcessConsumeVerify(ResponseVerifyIAP consumeVerify)
    {
        if (consumeVerify == null)
        {
            return;
        }
        Debug.LogError("google iap:  constumeverify count:  " + consumeVerify.ResultList.Count);
        // Any exception ends the loop at that entry and is swallowed.
        try
        {
            for (var i = 0; i < consumeVerify.ResultList.Count; i++)
            {
                var result = consumeVerify.ResultList[i];

                Debug.LogError("google iap: result.Result " + (result.Result == IAPResult.Valid));
                if (result.Result == IAPResult.Valid)
                {
                    NotifyPurchaseDone(consumeVerify);
                    DataAnalysis.BuyDiamond(_gemsId.ToString());
                }
            }
        }
        catch
        {

        }
    }

    private static void ShowNotSupport()
    {
        ConfirmWindow.GetInstance().InitialWindow("Failed to Setup Goole Play InApp Purchase.", null, null, null, false);
    }


	public static void LaunchPurchase(string productedId)
	{

		Debug.LogError ("launch purchase:" + productedId);

		try
		{
			AndroidIab.LaunchPurchaseFlow(productedId, 10001, (result, purchase) =>
                {
					// A null result is not treated as a failure, and the flow goes on to
					// verification.
					if (result != null && !result.isSuccess)
					{
                        ShowInvaildPurchase(result.ToString());
						return;
					}

                    var paras = new List<VerifyPara>();
                    var apiVerify = new VerifyPara();

                    apiVerify.Signature = purchase.GetSignature();
                    apiVerify.SignedData =  purchase.GetOriginalJson();

                    paras.Add(apiVerify);

                    NetworkCenter.VerifyPurchase(paras, (rspVerify) =>
                        {
                            MainThreadRunner.Run(() =>
                                {
                                    Debug.Log(rspVerify);
                                    // One VerifyPara was sent, so exactly one result is expected;
                                    // any other count stops before anything is consumed.
                                    if (rspVerify.ResultList.Count != 1)
                                    {
                                        Debug.LogError("Result List Length does not match!");
                                        return;
                                    }
                                    try
                                    {
                                        ProcessPurchaseVerify(purchase, rspVerify.ResultList[0]);
                                    }
                                    catch (Exception e)
                                    {
                                        Debug.LogException(e);
                                    }
                                });

                        });
                    
                },"zombieonline");
		}
		catch
		{

		}
        
	}


	private static IEnumerator RoutineConsumeCachedItems()
	{
		// Yields one frame at a time until the setup callback reports success.
		while (!_isSetup)
		{
			yield return 0;
		}
		
		AndroidIab.QueryInventoryAsync((result,inv)=>
		{
            Debug.LogError("google iap test:  2:  " + (result != null && result.isSuccess));
			if (result != null && !result.isSuccess)
			{
				Debug.LogError(result.ToString());
				return;
			}
			
            var purchases = new List<VerifyPara>();
            var purchaseList = new List<Purchase>();
            Log.Error("inv is null:   " + (inv == null));
			// purchaseList and purchases are filled in step, so index i in the server's ResultList
			// pairs with purchaseList[i].
			for(var i=0;i<iapEvent.Length;i++)
			{
				try
				{
                    // An exception for one product is caught inside the loop, so the remaining
                    // products are still checked.
                    if (inv != null && inv.HasPurchase(iapEvent[i]))
					{
						var purchase = inv.GetPurchase(iapEvent[i]);

						purchaseList.Add(purchase);

						var apiVerify = new VerifyPara();

						apiVerify.Signature = purchase.GetSignature();
						apiVerify.SignedData = purchase.GetOriginalJson();
						purchases.Add(apiVerify);
					}
				}
				catch
				{
					
				}
			}
			
            NetworkCenter.VerifyPurchase(purchases, (rsp) =>
                {
                    MainThreadRunner.Run(() =>
                        {
                            var purchaseOld = new List<Purchase>();
                            // This pairing relies on the server returning results in request order
                            // and no more entries than were sent.
                            for (var i = 0; i < rsp.ResultList.Count; i++)
                            {
                             
                                var verifyResult = rsp.ResultList[i];
                                if (verifyResult.Result == IAPResult.Valid)
                                {
                                    purchaseOld.Add(purchaseList[i]);
                                }

                            }

                            AndroidIab.ConsumeAsync(purchaseOld, (consumedList, consumedResult) =>
                                {

                                    var consumeds = new List<VerifyPara>();
                                    // consumedResult[i] is the store's consume outcome for
                                    // consumedList[i]; only successful consumes go on to the
                                    // server consume check.
                                    for (var i = 0; i < consumedList.Count; i++)
                                    {
                                        if (consumedResult[i].isSuccess)
                                        {
                                            var apiVerify = new VerifyPara();

                                            apiVerify.Signature = consumedList[i].GetSignature();
                                            apiVerify.SignedData = consumedList[i].GetOriginalJson();

                                            consumeds.Add(apiVerify);
                                        }
                                    }
                                    Debug.Log("google iap:  Start verify consume");
                                    NetworkCenter.VerifyConsume(consumeds, (rspVerifyConsume) =>
                                        {
                                            Debug.Log(rspVerifyConsume);
                                            ProcessConsumeVerify(rspVerifyConsume);
                                        });
                                });
                        });
                });
               
		});
		
	}

	/// <summary>
	/// Starts RoutineConsumeCachedItems through MainThreadRunner.RunCoroutine, so it may be called
	/// before setup has finished.
	/// </summary>
	public static void ConsumeCachedItems()
	{
		MainThreadRunner.RunCoroutine(RoutineConsumeCachedItems());
	}
}
