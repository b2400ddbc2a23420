/*
 * Routes a deserialized Thrift message to a handler chosen by its type. dispatch asks the injected
 * factory for an integer index, casts the message to the type that index stands for in the switch,
 * and calls the matching onMessage overload, passing along the caller's extra object. Every
 * overload here is an empty virtual method, so nothing happens unless a subclass overrides the
 * ones it needs. The factory and the switch must agree: each index the factory returns has to name
 * the type the message really has, or the cast throws.
 */
using System.Diagnostics;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace com.lantevan.zeo
{
  /// <summary>
  /// Useful only through a subclass, because the base behaviour for every message type is to do
  /// nothing. Its only state is the factory reference, set once in the constructor, so one instance
  /// can dispatch any number of messages.
  /// </summary>
  public class MessageCracker : BrariRio.ClientAPI.IGameMessageCracker
  {
    /// <summary>
    /// Supplies the index that dispatch switches on. It is never reassigned after construction.
    /// </summary>
    private BrariRio.ClientAPI.IGameMessageFactory msgFactory;

    /// <summary>
    /// A null factory is stored as is. The first dispatch call then throws NullReferenceException
    /// at the getIndex call.
    /// </summary>
    public MessageCracker (BrariRio.ClientAPI.IGameMessageFactory factory)
    {
      msgFactory = factory;
    }

    /// <summary>
    /// Turns msg into an overload call in three steps: index lookup, cast, handler call. obj is
    /// never read here and reaches the handler unchanged; as far as this method goes, null is
    /// acceptable.
    /// </summary>
    public void dispatch (Thrift.Protocol.TBase msg, object obj)
    {
      // Only the factory's answer decides the branch; dispatch never inspects msg's type itself.
      // Any index without a case below, such as 0, 9 or 113, is dropped by default.
      int index = msgFactory.getIndex (msg);

      // Each case makes an explicit cast, which throws InvalidCastException when the index names a
      // different type than msg really has. For example, index 604 with a message that is not a
      // LogonRequest fails before any handler runs. The cast's declared type also fixes which
      // overload is called, since C# resolves onMessage at compile time; only after that does
      // virtual dispatch pick a subclass override.
      switch (index) {
      // Indices 1 to 8 form the battle block. Index 1 casts msg to GainMaterial and calls
      // onMessage(GainMaterial, obj), and the next seven numbers follow the same pattern, one type
      // per number with no gaps.
      case 1:
        com.lantevan.battle.GainMaterial gainmaterial = (com.lantevan.battle.GainMaterial)msg; 
        onMessage (gainmaterial, obj);
        break;
      case 2:
        com.lantevan.battle.RequestAdd requestadd = (com.lantevan.battle.RequestAdd)msg; 
        onMessage (requestadd, obj);
        break;
      case 3:
        com.lantevan.battle.RequestBeginBattle requestbeginbattle = (com.lantevan.battle.RequestBeginBattle)msg; 
        onMessage (requestbeginbattle, obj);
        break;
      case 4:
        com.lantevan.battle.RequestFinishBattle requestfinishbattle = (com.lantevan.battle.RequestFinishBattle)msg; 
        onMessage (requestfinishbattle, obj);
        break;
      case 5:
        com.lantevan.battle.RequestSubDiamond requestsubdiamond = (com.lantevan.battle.RequestSubDiamond)msg; 
        onMessage (requestsubdiamond, obj);
        break;
      case 6:
        com.lantevan.battle.RequestUpdateWP requestupdatewp = (com.lantevan.battle.RequestUpdateWP)msg; 
        onMessage (requestupdatewp, obj);
        break;
      case 7:
        com.lantevan.battle.ResponseUpdateWP responseupdatewp = (com.lantevan.battle.ResponseUpdateWP)msg; 
        onMessage (responseupdatewp, obj);
        break;
      case 8:
        com.lantevan.battle.RspOnFinishBattle rsponfinishbattle = (com.lantevan.battle.RspOnFinishBattle)msg; 
        onMessage (rsponfinishbattle, obj);
        break;
      // The common block starts at 100 rather than at 9, so indices 9 through 99 have no case.
      // From here each block begins at a multiple of 100: device 200, Friend 300, gun 400, iap
      // 500, logon 600, mission 700, offerwall 800, shop 900, userinfo 1000, winGift 1100 and
      // xAddMessage 1200.
      case 100:
        com.lantevan.common.IMMessage immessage = (com.lantevan.common.IMMessage)msg; 
        onMessage (immessage, obj);
        break;
      case 101:
        com.lantevan.common.RequestAssetVersion requestassetversion = (com.lantevan.common.RequestAssetVersion)msg; 
        onMessage (requestassetversion, obj);
        break;
      case 102:
        com.lantevan.common.RequestBuyTicket requestbuyticket = (com.lantevan.common.RequestBuyTicket)msg; 
        onMessage (requestbuyticket, obj);
        break;
      case 103:
        com.lantevan.common.RequestFriend requestfriend = (com.lantevan.common.RequestFriend)msg; 
        onMessage (requestfriend, obj);
        break;
      case 104:
        com.lantevan.common.RequestGetEventState requestgeteventstate = (com.lantevan.common.RequestGetEventState)msg; 
        onMessage (requestgeteventstate, obj);
        break;
      case 105:
        com.lantevan.common.RequestSetNotification requestsetnotification = (com.lantevan.common.RequestSetNotification)msg; 
        onMessage (requestsetnotification, obj);
        break;
      case 106:
        com.lantevan.common.RequestUpdateName requestupdatename = (com.lantevan.common.RequestUpdateName)msg; 
        onMessage (requestupdatename, obj);
        break;
      case 107:
        com.lantevan.common.ResponseEventState responseeventstate = (com.lantevan.common.ResponseEventState)msg; 
        onMessage (responseeventstate, obj);
        break;
      case 108:
        com.lantevan.common.ResponseFriend responsefriend = (com.lantevan.common.ResponseFriend)msg; 
        onMessage (responsefriend, obj);
        break;
      case 109:
        com.lantevan.common.ResponseStatus responsestatus = (com.lantevan.common.ResponseStatus)msg; 
        onMessage (responsestatus, obj);
        break;
      case 110:
        com.lantevan.common.ServerException serverexception = (com.lantevan.common.ServerException)msg; 
        onMessage (serverexception, obj);
        break;
      case 111:
        com.lantevan.common.SocialLike sociallike = (com.lantevan.common.SocialLike)msg; 
        onMessage (sociallike, obj);
        break;
      case 112:
        com.lantevan.common.SocialLikeResponse sociallikeresponse = (com.lantevan.common.SocialLikeResponse)msg; 
        onMessage (sociallikeresponse, obj);
        break;
      // Device block, 200 to 203. Its four types use four consecutive numbers, so a factory result
      // of 204 up to 299 reaches default and is discarded without error.
      case 200:
        com.lantevan.device.RequestResearchDevice requestresearchdevice = (com.lantevan.device.RequestResearchDevice)msg; 
        onMessage (requestresearchdevice, obj);
        break;
      case 201:
        com.lantevan.device.RequestUpgradeDevice requestupgradedevice = (com.lantevan.device.RequestUpgradeDevice)msg; 
        onMessage (requestupgradedevice, obj);
        break;
      case 202:
        com.lantevan.device.ResponseResearchDevice responseresearchdevice = (com.lantevan.device.ResponseResearchDevice)msg; 
        onMessage (responseresearchdevice, obj);
        break;
      case 203:
        com.lantevan.device.ResponseUpgradeDevice responseupgradedevice = (com.lantevan.device.ResponseUpgradeDevice)msg; 
        onMessage (responseupgradedevice, obj);
        break;
      case 300:
        com.lantevan.Friend.FriendInfo friendinfo = (com.lantevan.Friend.FriendInfo)msg; 
        onMessage (friendinfo, obj);
        break;
      case 301:
        com.lantevan.Friend.RequestBattleCompanion requestbattlecompanion = (com.lantevan.Friend.RequestBattleCompanion)msg; 
        onMessage (requestbattlecompanion, obj);
        break;
      case 302:
        com.lantevan.Friend.RequestUpdateFBFriends requestupdatefbfriends = (com.lantevan.Friend.RequestUpdateFBFriends)msg; 
        onMessage (requestupdatefbfriends, obj);
        break;
      case 303:
        com.lantevan.Friend.ResponseBattleCompanion responsebattlecompanion = (com.lantevan.Friend.ResponseBattleCompanion)msg; 
        onMessage (responsebattlecompanion, obj);
        break;
      case 304:
        com.lantevan.Friend.ResponseFriendList responsefriendlist = (com.lantevan.Friend.ResponseFriendList)msg; 
        onMessage (responsefriendlist, obj);
        break;
      // Gun block, 400 to 405. The Friend block above stops at 304, which leaves 305 through 399
      // unmapped.
      case 400:
        com.lantevan.gun.GunTechLvl guntechlvl = (com.lantevan.gun.GunTechLvl)msg; 
        onMessage (guntechlvl, obj);
        break;
      case 401:
        com.lantevan.gun.RequestEquipGun requestequipgun = (com.lantevan.gun.RequestEquipGun)msg; 
        onMessage (requestequipgun, obj);
        break;
      case 402:
        com.lantevan.gun.RequestSaleGun requestsalegun = (com.lantevan.gun.RequestSaleGun)msg; 
        onMessage (requestsalegun, obj);
        break;
      case 403:
        com.lantevan.gun.RequestUpgradeGun requestupgradegun = (com.lantevan.gun.RequestUpgradeGun)msg; 
        onMessage (requestupgradegun, obj);
        break;
      case 404:
        com.lantevan.gun.RequestUpgradeGunTec requestupgradeguntec = (com.lantevan.gun.RequestUpgradeGunTec)msg; 
        onMessage (requestupgradeguntec, obj);
        break;
      case 405:
        com.lantevan.gun.UserGunTechs usergunteches = (com.lantevan.gun.UserGunTechs)msg; 
        onMessage (usergunteches, obj);
        break;
      // The iap block covers 500 to 505. For example, a factory result of 502 casts msg to
      // VerifyPara before its overload is called.
      case 500:
        com.lantevan.iap.RequestVerifyIAP requestverifyiap = (com.lantevan.iap.RequestVerifyIAP)msg; 
        onMessage (requestverifyiap, obj);
        break;
      case 501:
        com.lantevan.iap.ResponseVerifyIAP responseverifyiap = (com.lantevan.iap.ResponseVerifyIAP)msg; 
        onMessage (responseverifyiap, obj);
        break;
      case 502:
        com.lantevan.iap.VerifyPara verifypara = (com.lantevan.iap.VerifyPara)msg; 
        onMessage (verifypara, obj);
        break;
      case 503:
        com.lantevan.iap.VerifyResult verifyresult = (com.lantevan.iap.VerifyResult)msg; 
        onMessage (verifyresult, obj);
        break;
      case 504:
        com.lantevan.iap.VRequestVerifyAmazonIAB vrequestverifyamazoniab = (com.lantevan.iap.VRequestVerifyAmazonIAB)msg; 
        onMessage (vrequestverifyamazoniab, obj);
        break;
      case 505:
        com.lantevan.iap.VVerifyAmazon vverifyamazon = (com.lantevan.iap.VVerifyAmazon)msg; 
        onMessage (vverifyamazon, obj);
        break;
      // Logon block: ten types numbered 600 to 609 without gaps, so 610 is the first unmapped
      // number above it.
      case 600:
        com.lantevan.logon.Activity activity = (com.lantevan.logon.Activity)msg; 
        onMessage (activity, obj);
        break;
      case 601:
        com.lantevan.logon.BindRequest bindrequest = (com.lantevan.logon.BindRequest)msg; 
        onMessage (bindrequest, obj);
        break;
      case 602:
        com.lantevan.logon.BindResponse bindresponse = (com.lantevan.logon.BindResponse)msg; 
        onMessage (bindresponse, obj);
        break;
      case 603:
        com.lantevan.logon.DailyTask dailytask = (com.lantevan.logon.DailyTask)msg; 
        onMessage (dailytask, obj);
        break;
      case 604:
        com.lantevan.logon.LogonRequest logonrequest = (com.lantevan.logon.LogonRequest)msg; 
        onMessage (logonrequest, obj);
        break;
      case 605:
        com.lantevan.logon.LogonResponse logonresponse = (com.lantevan.logon.LogonResponse)msg; 
        onMessage (logonresponse, obj);
        break;
      case 606:
        com.lantevan.logon.RefreshTasks refreshtasks = (com.lantevan.logon.RefreshTasks)msg; 
        onMessage (refreshtasks, obj);
        break;
      case 607:
        com.lantevan.logon.RequestUpdateDailyTaskStatus requestupdatedailytaskstatus = (com.lantevan.logon.RequestUpdateDailyTaskStatus)msg; 
        onMessage (requestupdatedailytaskstatus, obj);
        break;
      case 608:
        com.lantevan.logon.ResponseOnRefreshTasks responseonrefreshtasks = (com.lantevan.logon.ResponseOnRefreshTasks)msg; 
        onMessage (responseonrefreshtasks, obj);
        break;
      case 609:
        com.lantevan.logon.ResponseUpdateDailyTaskStatus responseupdatedailytaskstatus = (com.lantevan.logon.ResponseUpdateDailyTaskStatus)msg; 
        onMessage (responseupdatedailytaskstatus, obj);
        break;
      // Mission block, 700 to 704, five types; 705 to 799 fall through to default.
      case 700:
        com.lantevan.mission.BonusTask bonustask = (com.lantevan.mission.BonusTask)msg; 
        onMessage (bonustask, obj);
        break;
      case 701:
        com.lantevan.mission.Mission mission = (com.lantevan.mission.Mission)msg; 
        onMessage (mission, obj);
        break;
      case 702:
        com.lantevan.mission.MissionProInfo missionproinfo = (com.lantevan.mission.MissionProInfo)msg; 
        onMessage (missionproinfo, obj);
        break;
      case 703:
        com.lantevan.mission.RequestMission requestmission = (com.lantevan.mission.RequestMission)msg; 
        onMessage (requestmission, obj);
        break;
      case 704:
        com.lantevan.mission.UpdateMission updatemission = (com.lantevan.mission.UpdateMission)msg; 
        onMessage (updatemission, obj);
        break;
      // Offerwall is the smallest block, only 800 and 801.
      case 800:
        com.lantevan.offerwall.ReqCompleteOfferwall reqcompleteofferwall = (com.lantevan.offerwall.ReqCompleteOfferwall)msg; 
        onMessage (reqcompleteofferwall, obj);
        break;
      case 801:
        com.lantevan.offerwall.ReqVideoFinish reqvideofinish = (com.lantevan.offerwall.ReqVideoFinish)msg; 
        onMessage (reqvideofinish, obj);
        break;
      // Shop block, 900 to 911. Index 905 selects RequestOnGacha while 910 selects RspOnGacha, so
      // the request and response types of one exchange do not necessarily sit on adjacent numbers.
      case 900:
        com.lantevan.shop.Commodity commodity = (com.lantevan.shop.Commodity)msg; 
        onMessage (commodity, obj);
        break;
      case 901:
        com.lantevan.shop.DiamondsInfo diamondsinfo = (com.lantevan.shop.DiamondsInfo)msg; 
        onMessage (diamondsinfo, obj);
        break;
      case 902:
        com.lantevan.shop.GachaInformation gachainformation = (com.lantevan.shop.GachaInformation)msg; 
        onMessage (gachainformation, obj);
        break;
      case 903:
        com.lantevan.shop.RequestBuyCommodity requestbuycommodity = (com.lantevan.shop.RequestBuyCommodity)msg; 
        onMessage (requestbuycommodity, obj);
        break;
      case 904:
        com.lantevan.shop.RequestGetReward requestgetreward = (com.lantevan.shop.RequestGetReward)msg; 
        onMessage (requestgetreward, obj);
        break;
      case 905:
        com.lantevan.shop.RequestOnGacha requestongacha = (com.lantevan.shop.RequestOnGacha)msg; 
        onMessage (requestongacha, obj);
        break;
      case 906:
        com.lantevan.shop.RequestShopInfo requestshopinfo = (com.lantevan.shop.RequestShopInfo)msg; 
        onMessage (requestshopinfo, obj);
        break;
      case 907:
        com.lantevan.shop.ResponseBuyCommodity responsebuycommodity = (com.lantevan.shop.ResponseBuyCommodity)msg; 
        onMessage (responsebuycommodity, obj);
        break;
      case 908:
        com.lantevan.shop.ResponseGetReward responsegetreward = (com.lantevan.shop.ResponseGetReward)msg; 
        onMessage (responsegetreward, obj);
        break;
      case 909:
        com.lantevan.shop.ResponseShopInfo responseshopinfo = (com.lantevan.shop.ResponseShopInfo)msg; 
        onMessage (responseshopinfo, obj);
        break;
      case 910:
        com.lantevan.shop.RspOnGacha rspongacha = (com.lantevan.shop.RspOnGacha)msg; 
        onMessage (rspongacha, obj);
        break;
      case 911:
        com.lantevan.shop.ShopInformation shopinformation = (com.lantevan.shop.ShopInformation)msg; 
        onMessage (shopinformation, obj);
        break;
      // Userinfo is the largest block, nineteen types from 1000 to 1018. A result of 1010, for
      // instance, casts to ResponseUserInit and reaches that overload; 1019 up to 1099 are
      // unmapped.
      case 1000:
        com.lantevan.userinfo.DeviceInformation deviceinformation = (com.lantevan.userinfo.DeviceInformation)msg; 
        onMessage (deviceinformation, obj);
        break;
      case 1001:
        com.lantevan.userinfo.GunInformation guninformation = (com.lantevan.userinfo.GunInformation)msg; 
        onMessage (guninformation, obj);
        break;
      case 1002:
        com.lantevan.userinfo.InfoUserInfoUpdate infouserinfoupdate = (com.lantevan.userinfo.InfoUserInfoUpdate)msg; 
        onMessage (infouserinfoupdate, obj);
        break;
      case 1003:
        com.lantevan.userinfo.KeyMaterialInformation keymaterialinformation = (com.lantevan.userinfo.KeyMaterialInformation)msg; 
        onMessage (keymaterialinformation, obj);
        break;
      case 1004:
        com.lantevan.userinfo.NormalMaterialInformation normalmaterialinformation = (com.lantevan.userinfo.NormalMaterialInformation)msg; 
        onMessage (normalmaterialinformation, obj);
        break;
      case 1005:
        com.lantevan.userinfo.RequestInit requestinit = (com.lantevan.userinfo.RequestInit)msg; 
        onMessage (requestinit, obj);
        break;
      case 1006:
        com.lantevan.userinfo.RequestSetTitle requestsettitle = (com.lantevan.userinfo.RequestSetTitle)msg; 
        onMessage (requestsettitle, obj);
        break;
      case 1007:
        com.lantevan.userinfo.RequestUpdateTitle requestupdatetitle = (com.lantevan.userinfo.RequestUpdateTitle)msg; 
        onMessage (requestupdatetitle, obj);
        break;
      case 1008:
        com.lantevan.userinfo.RequestUpdateTutorial requestupdatetutorial = (com.lantevan.userinfo.RequestUpdateTutorial)msg; 
        onMessage (requestupdatetutorial, obj);
        break;
      case 1009:
        com.lantevan.userinfo.ResponseUpdateTitle responseupdatetitle = (com.lantevan.userinfo.ResponseUpdateTitle)msg; 
        onMessage (responseupdatetitle, obj);
        break;
      case 1010:
        com.lantevan.userinfo.ResponseUserInit responseuserinit = (com.lantevan.userinfo.ResponseUserInit)msg; 
        onMessage (responseuserinit, obj);
        break;
      case 1011:
        com.lantevan.userinfo.ResponseWithStatus responsewithstatus = (com.lantevan.userinfo.ResponseWithStatus)msg; 
        onMessage (responsewithstatus, obj);
        break;
      case 1012:
        com.lantevan.userinfo.Title title = (com.lantevan.userinfo.Title)msg; 
        onMessage (title, obj);
        break;
      case 1013:
        com.lantevan.userinfo.TitleGlobalData titleglobaldata = (com.lantevan.userinfo.TitleGlobalData)msg; 
        onMessage (titleglobaldata, obj);
        break;
      case 1014:
        com.lantevan.userinfo.UserInfo userinfo = (com.lantevan.userinfo.UserInfo)msg; 
        onMessage (userinfo, obj);
        break;
      case 1015:
        com.lantevan.userinfo.UserStatus userstatus = (com.lantevan.userinfo.UserStatus)msg; 
        onMessage (userstatus, obj);
        break;
      case 1016:
        com.lantevan.userinfo.ZRequestGetDailyTask zrequestgetdailytask = (com.lantevan.userinfo.ZRequestGetDailyTask)msg; 
        onMessage (zrequestgetdailytask, obj);
        break;
      case 1017:
        com.lantevan.userinfo.ZResponseDailyTask zresponsedailytask = (com.lantevan.userinfo.ZResponseDailyTask)msg; 
        onMessage (zresponsedailytask, obj);
        break;
      case 1018:
        com.lantevan.userinfo.ZWeaponData zweapondata = (com.lantevan.userinfo.ZWeaponData)msg; 
        onMessage (zweapondata, obj);
        break;
      // WinGift block, 1100 to 1104, five types; 1105 to 1199 reach default.
      case 1100:
        com.lantevan.winGift.GiftItem giftitem = (com.lantevan.winGift.GiftItem)msg; 
        onMessage (giftitem, obj);
        break;
      case 1101:
        com.lantevan.winGift.RequestGetGift requestgetgift = (com.lantevan.winGift.RequestGetGift)msg; 
        onMessage (requestgetgift, obj);
        break;
      case 1102:
        com.lantevan.winGift.RequestOnReceiveAllGift requestonreceiveallgift = (com.lantevan.winGift.RequestOnReceiveAllGift)msg; 
        onMessage (requestonreceiveallgift, obj);
        break;
      case 1103:
        com.lantevan.winGift.RequestOnReceiveGift requestonreceivegift = (com.lantevan.winGift.RequestOnReceiveGift)msg; 
        onMessage (requestonreceivegift, obj);
        break;
      case 1104:
        com.lantevan.winGift.RspGetGift rspgetgift = (com.lantevan.winGift.RspGetGift)msg; 
        onMessage (rspgetgift, obj);
        break;
      // Last block, 1200 to 1204. Adding a message type takes three matching pieces: a case here,
      // an empty virtual overload below, and the factory returning that case's number. Without the
      // case, the message goes to default. Without the overload, the call in the case does not
      // compile. A reused number is a duplicate case label, which is also a compile error.
      case 1200:
        com.lantevan.xAddMessage.RequestAddChances requestaddchances = (com.lantevan.xAddMessage.RequestAddChances)msg; 
        onMessage (requestaddchances, obj);
        break;
      case 1201:
        com.lantevan.xAddMessage.RequestOnExchange requestonexchange = (com.lantevan.xAddMessage.RequestOnExchange)msg; 
        onMessage (requestonexchange, obj);
        break;
      case 1202:
        com.lantevan.xAddMessage.ResponseOnExchange responseonexchange = (com.lantevan.xAddMessage.ResponseOnExchange)msg; 
        onMessage (responseonexchange, obj);
        break;
      case 1203:
        com.lantevan.xAddMessage.RspAddChances rspaddchances = (com.lantevan.xAddMessage.RspAddChances)msg; 
        onMessage (rspaddchances, obj);
        break;
      case 1204:
        com.lantevan.xAddMessage.SRequestDownloadResource srequestdownloadresource = (com.lantevan.xAddMessage.SRequestDownloadResource)msg; 
        onMessage (srequestdownloadresource, obj);
        break;
      // Unmapped indices end here with no handler call, no log entry and no exception, so the
      // message is discarded and dispatch returns normally.
      default:
        break;
      }
    }

    /// <summary>
    /// Battle handlers, reached from cases 1 to 8. Every overload in this class has an empty body,
    /// so a message whose handler is not overridden is absorbed with no effect. An override must
    /// keep the exact parameter types. A subclass method with a new signature, such as one taking
    /// TBase, is never called by dispatch, because its calls are bound at compile time to the
    /// overloads declared here.
    /// </summary>
    public virtual void onMessage (com.lantevan.battle.GainMaterial msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.battle.RequestAdd msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.battle.RequestBeginBattle msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.battle.RequestFinishBattle msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.battle.RequestSubDiamond msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.battle.RequestUpdateWP msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.battle.ResponseUpdateWP msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.battle.RspOnFinishBattle msg, object obj)
    {
    }
    
    /// <summary>
    /// Common handlers, for indices 100 to 112 in the same order as these declarations. Whatever a
    /// handler throws propagates out of dispatch to its caller, since dispatch catches nothing.
    /// </summary>
    public virtual void onMessage (com.lantevan.common.IMMessage msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.common.RequestAssetVersion msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.common.RequestBuyTicket msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.common.RequestFriend msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.common.RequestGetEventState msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.common.RequestSetNotification msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.common.RequestUpdateName msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.common.ResponseEventState msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.common.ResponseFriend msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.common.ResponseStatus msg, object obj)
    {
    }
    
    /// <summary>
    /// ServerException reaches this overload through index 110 like any other message. dispatch
    /// neither throws nor inspects it, so any reaction to it lives in an override.
    /// </summary>
    public virtual void onMessage (com.lantevan.common.ServerException msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.common.SocialLike msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.common.SocialLikeResponse msg, object obj)
    {
    }
    
    /// <summary>
    /// Device handlers, indices 200 to 203. The request and response variants of research and
    /// upgrade each have their own overload, so overriding one leaves the others empty.
    /// </summary>
    public virtual void onMessage (com.lantevan.device.RequestResearchDevice msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.device.RequestUpgradeDevice msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.device.ResponseResearchDevice msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.device.ResponseUpgradeDevice msg, object obj)
    {
    }
    
    /// <summary>
    /// Friend handlers, indices 300 to 304. This namespace segment is capitalized, and references
    /// to these types must keep that spelling because C# names are case-sensitive.
    /// </summary>
    public virtual void onMessage (com.lantevan.Friend.FriendInfo msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.Friend.RequestBattleCompanion msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.Friend.RequestUpdateFBFriends msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.Friend.ResponseBattleCompanion msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.Friend.ResponseFriendList msg, object obj)
    {
    }
    
    /// <summary>
    /// Gun handlers, indices 400 to 405; index 405 arrives here as UserGunTechs.
    /// </summary>
    public virtual void onMessage (com.lantevan.gun.GunTechLvl msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.gun.RequestEquipGun msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.gun.RequestSaleGun msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.gun.RequestUpgradeGun msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.gun.RequestUpgradeGunTec msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.gun.UserGunTechs msg, object obj)
    {
    }
    
    /// <summary>
    /// Iap handlers, indices 500 to 505. For example, index 501 arrives here as ResponseVerifyIAP
    /// together with the caller's obj.
    /// </summary>
    public virtual void onMessage (com.lantevan.iap.RequestVerifyIAP msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.iap.ResponseVerifyIAP msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.iap.VerifyPara msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.iap.VerifyResult msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.iap.VRequestVerifyAmazonIAB msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.iap.VVerifyAmazon msg, object obj)
    {
    }
    
    /// <summary>
    /// Logon handlers, indices 600 to 609. obj is whatever the caller gave dispatch, so these
    /// overloads see the same context object as any other handler would for that call.
    /// </summary>
    public virtual void onMessage (com.lantevan.logon.Activity msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.logon.BindRequest msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.logon.BindResponse msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.logon.DailyTask msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.logon.LogonRequest msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.logon.LogonResponse msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.logon.RefreshTasks msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.logon.RequestUpdateDailyTaskStatus msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.logon.ResponseOnRefreshTasks msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.logon.ResponseUpdateDailyTaskStatus msg, object obj)
    {
    }
    
    /// <summary>
    /// Mission handlers, indices 700 to 704, declared in the same order as their cases.
    /// </summary>
    public virtual void onMessage (com.lantevan.mission.BonusTask msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.mission.Mission msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.mission.MissionProInfo msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.mission.RequestMission msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.mission.UpdateMission msg, object obj)
    {
    }
    
    /// <summary>
    /// Offerwall handlers, indices 800 and 801.
    /// </summary>
    public virtual void onMessage (com.lantevan.offerwall.ReqCompleteOfferwall msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.offerwall.ReqVideoFinish msg, object obj)
    {
    }
    
    /// <summary>
    /// Shop handlers, indices 900 to 911, twelve overloads matching the twelve shop cases.
    /// </summary>
    public virtual void onMessage (com.lantevan.shop.Commodity msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.shop.DiamondsInfo msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.shop.GachaInformation msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.shop.RequestBuyCommodity msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.shop.RequestGetReward msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.shop.RequestOnGacha msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.shop.RequestShopInfo msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.shop.ResponseBuyCommodity msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.shop.ResponseGetReward msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.shop.ResponseShopInfo msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.shop.RspOnGacha msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.shop.ShopInformation msg, object obj)
    {
    }
    
    /// <summary>
    /// Userinfo handlers, indices 1000 to 1018. The Z-prefixed types at 1016 to 1018 are dispatched
    /// exactly like the rest of the block.
    /// </summary>
    public virtual void onMessage (com.lantevan.userinfo.DeviceInformation msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.userinfo.GunInformation msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.userinfo.InfoUserInfoUpdate msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.userinfo.KeyMaterialInformation msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.userinfo.NormalMaterialInformation msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.userinfo.RequestInit msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.userinfo.RequestSetTitle msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.userinfo.RequestUpdateTitle msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.userinfo.RequestUpdateTutorial msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.userinfo.ResponseUpdateTitle msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.userinfo.ResponseUserInit msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.userinfo.ResponseWithStatus msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.userinfo.Title msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.userinfo.TitleGlobalData msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.userinfo.UserInfo msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.userinfo.UserStatus msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.userinfo.ZRequestGetDailyTask msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.userinfo.ZResponseDailyTask msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.userinfo.ZWeaponData msg, object obj)
    {
    }
    
    /// <summary>
    /// WinGift handlers, indices 1100 to 1104.
    /// </summary>
    public virtual void onMessage (com.lantevan.winGift.GiftItem msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.winGift.RequestGetGift msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.winGift.RequestOnReceiveAllGift msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.winGift.RequestOnReceiveGift msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.winGift.RspGetGift msg, object obj)
    {
    }
    
    /// <summary>
    /// Handlers for indices 1200 to 1204, the highest numbers dispatch recognises; any index above
    /// 1204 reaches default.
    /// </summary>
    public virtual void onMessage (com.lantevan.xAddMessage.RequestAddChances msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.xAddMessage.RequestOnExchange msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.xAddMessage.ResponseOnExchange msg, object obj)
    {
    }
    
    public virtual void onMessage (com.lantevan.xAddMessage.RspAddChances msg, object obj)
    {
    }
    
    /// <summary>
    /// Last overload, for index 1204. As with the others, its empty base body means the call
    /// returns immediately unless a subclass overrides it.
    /// </summary>
    public virtual void onMessage (com.lantevan.xAddMessage.SRequestDownloadResource msg, object obj)
    {
    }
    
  }
}
