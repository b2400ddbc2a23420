/*
 * Assigns each Thrift message class a fixed numeric code and converts messages to and from
 * compact-protocol bytes using that code. The constructor fills one dictionary from full class
 * name to code, and getIndex reads it to tag an outgoing message, while serialize turns that
 * message into bytes. Going the other way, create takes a code and a byte array, uses a switch to
 * pick the class, and reads the bytes into a fresh instance. The dictionary and the switch are two
 * separate copies of the same table, so a message added to one must be added to the other with the
 * same code.
 */
using System;
using System.IO;
using Thrift.Protocol;
using Thrift.Transport;
using System.Collections.Generic;
using BrariRio.ClientAPI;
using com.lantevan.zeo;

namespace com.lantevan.zeo
{
	/// <summary>
	/// Implements IGameMessageFactory; an instance keeps no state except the name-to-code table,
	/// which is fully built before the constructor returns.
	/// </summary>
	public class MessageFactory : IGameMessageFactory
    {
	    /// <summary>
	    /// Keyed by the full class name, as Type.ToString yields it for these classes, not by code;
	    /// getIndex is the only reader.
	    /// </summary>
	    private Dictionary<string, short> indexDict = new Dictionary<string, short>();

        /// <summary>
        /// Codes are grouped by namespace in blocks of hundreds: 1–8, 100–112, 200–203 and so on up
        /// to 1200–1204. Gaps inside a block are not used.
        /// </summary>
        public MessageFactory()
        {
			// The integer literals convert to short without a cast because each is a constant
			// within short range; the largest, 1204, fits easily.
			add (1,"com.lantevan.battle.GainMaterial");
			add (2,"com.lantevan.battle.RequestAdd");
			add (3,"com.lantevan.battle.RequestBeginBattle");
			add (4,"com.lantevan.battle.RequestFinishBattle");
			add (5,"com.lantevan.battle.RequestSubDiamond");
			add (6,"com.lantevan.battle.RequestUpdateWP");
			add (7,"com.lantevan.battle.ResponseUpdateWP");
			add (8,"com.lantevan.battle.RspOnFinishBattle");
			// Each namespace block restarts at its own multiple of 100, so a new class in the
			// common group would take 113 here and the matching case in create.
			add (100,"com.lantevan.common.IMMessage");
			add (101,"com.lantevan.common.RequestAssetVersion");
			add (102,"com.lantevan.common.RequestBuyTicket");
			add (103,"com.lantevan.common.RequestFriend");
			add (104,"com.lantevan.common.RequestGetEventState");
			add (105,"com.lantevan.common.RequestSetNotification");
			add (106,"com.lantevan.common.RequestUpdateName");
			add (107,"com.lantevan.common.ResponseEventState");
			add (108,"com.lantevan.common.ResponseFriend");
			add (109,"com.lantevan.common.ResponseStatus");
			add (110,"com.lantevan.common.ServerException");
			add (111,"com.lantevan.common.SocialLike");
			add (112,"com.lantevan.common.SocialLikeResponse");
			add (200,"com.lantevan.device.RequestResearchDevice");
			add (201,"com.lantevan.device.RequestUpgradeDevice");
			add (202,"com.lantevan.device.ResponseResearchDevice");
			add (203,"com.lantevan.device.ResponseUpgradeDevice");
			add (300,"com.lantevan.Friend.FriendInfo");
			add (301,"com.lantevan.Friend.RequestBattleCompanion");
			add (302,"com.lantevan.Friend.RequestUpdateFBFriends");
			add (303,"com.lantevan.Friend.ResponseBattleCompanion");
			add (304,"com.lantevan.Friend.ResponseFriendList");
			add (400,"com.lantevan.gun.GunTechLvl");
			add (401,"com.lantevan.gun.RequestEquipGun");
			add (402,"com.lantevan.gun.RequestSaleGun");
			add (403,"com.lantevan.gun.RequestUpgradeGun");
			add (404,"com.lantevan.gun.RequestUpgradeGunTec");
			add (405,"com.lantevan.gun.UserGunTechs");
			add (500,"com.lantevan.iap.RequestVerifyIAP");
			add (501,"com.lantevan.iap.ResponseVerifyIAP");
			add (502,"com.lantevan.iap.VerifyPara");
			add (503,"com.lantevan.iap.VerifyResult");
			add (504,"com.lantevan.iap.VRequestVerifyAmazonIAB");
			add (505,"com.lantevan.iap.VVerifyAmazon");
			add (600,"com.lantevan.logon.Activity");
			add (601,"com.lantevan.logon.BindRequest");
			add (602,"com.lantevan.logon.BindResponse");
			add (603,"com.lantevan.logon.DailyTask");
			add (604,"com.lantevan.logon.LogonRequest");
			add (605,"com.lantevan.logon.LogonResponse");
			add (606,"com.lantevan.logon.RefreshTasks");
			add (607,"com.lantevan.logon.RequestUpdateDailyTaskStatus");
			add (608,"com.lantevan.logon.ResponseOnRefreshTasks");
			add (609,"com.lantevan.logon.ResponseUpdateDailyTaskStatus");
			add (700,"com.lantevan.mission.BonusTask");
			add (701,"com.lantevan.mission.Mission");
			add (702,"com.lantevan.mission.MissionProInfo");
			add (703,"com.lantevan.mission.RequestMission");
			add (704,"com.lantevan.mission.UpdateMission");
			add (800,"com.lantevan.offerwall.ReqCompleteOfferwall");
			add (801,"com.lantevan.offerwall.ReqVideoFinish");
			add (900,"com.lantevan.shop.Commodity");
			add (901,"com.lantevan.shop.DiamondsInfo");
			add (902,"com.lantevan.shop.GachaInformation");
			add (903,"com.lantevan.shop.RequestBuyCommodity");
			add (904,"com.lantevan.shop.RequestGetReward");
			add (905,"com.lantevan.shop.RequestOnGacha");
			add (906,"com.lantevan.shop.RequestShopInfo");
			add (907,"com.lantevan.shop.ResponseBuyCommodity");
			add (908,"com.lantevan.shop.ResponseGetReward");
			add (909,"com.lantevan.shop.ResponseShopInfo");
			add (910,"com.lantevan.shop.RspOnGacha");
			add (911,"com.lantevan.shop.ShopInformation");
			add (1000,"com.lantevan.userinfo.DeviceInformation");
			add (1001,"com.lantevan.userinfo.GunInformation");
			add (1002,"com.lantevan.userinfo.InfoUserInfoUpdate");
			add (1003,"com.lantevan.userinfo.KeyMaterialInformation");
			add (1004,"com.lantevan.userinfo.NormalMaterialInformation");
			add (1005,"com.lantevan.userinfo.RequestInit");
			add (1006,"com.lantevan.userinfo.RequestSetTitle");
			add (1007,"com.lantevan.userinfo.RequestUpdateTitle");
			add (1008,"com.lantevan.userinfo.RequestUpdateTutorial");
			add (1009,"com.lantevan.userinfo.ResponseUpdateTitle");
			add (1010,"com.lantevan.userinfo.ResponseUserInit");
			add (1011,"com.lantevan.userinfo.ResponseWithStatus");
			add (1012,"com.lantevan.userinfo.Title");
			add (1013,"com.lantevan.userinfo.TitleGlobalData");
			add (1014,"com.lantevan.userinfo.UserInfo");
			add (1015,"com.lantevan.userinfo.UserStatus");
			add (1016,"com.lantevan.userinfo.ZRequestGetDailyTask");
			add (1017,"com.lantevan.userinfo.ZResponseDailyTask");
			add (1018,"com.lantevan.userinfo.ZWeaponData");
			add (1100,"com.lantevan.winGift.GiftItem");
			add (1101,"com.lantevan.winGift.RequestGetGift");
			add (1102,"com.lantevan.winGift.RequestOnReceiveAllGift");
			add (1103,"com.lantevan.winGift.RequestOnReceiveGift");
			add (1104,"com.lantevan.winGift.RspGetGift");
			// The name strings must match the runtime full type names exactly, capitalisation
			// included, as with the Friend group above, or getIndex will miss them and return -1.
			add (1200,"com.lantevan.xAddMessage.RequestAddChances");
			add (1201,"com.lantevan.xAddMessage.RequestOnExchange");
			add (1202,"com.lantevan.xAddMessage.ResponseOnExchange");
			add (1203,"com.lantevan.xAddMessage.RspAddChances");
			add (1204,"com.lantevan.xAddMessage.SRequestDownloadResource");

        }

		/// <summary>
		/// Dictionary.Add throws ArgumentException on a repeated name, so registering one class
		/// twice fails the constructor. Two different names given the same code are not detected.
		/// </summary>
		private void add(short index,String messageClass){
			indexDict.Add(messageClass,index);
		}

        /// <summary>
        /// Returns the code registered for the message's runtime class, or -1 if the class is not
        /// in the table. A LogonResponse, for example, gives 605. Passing null throws at the
        /// GetType call.
        /// </summary>
        public short getIndex(TBase msg)
        {
            // Uses the runtime type, not the static TBase type, so a subclass of a registered
            // message would have a different name and would not be found.
            string className = msg.GetType().ToString();
            // Checks for the key first so an unknown class yields -1 instead of the
            // KeyNotFoundException the indexer would throw.
            if (indexDict.ContainsKey(className))
                return indexDict[className];
            return -1;
        }

        /// <summary>
        /// Writes only the message body in compact protocol; the code from getIndex is not
        /// included, so the caller has to send both for create to decode it later.
        /// </summary>
        public byte[] serialize(TBase msg)
        {
            // One MemoryStream serves as both the input and the output of the transport; only the
            // output side is used here.
            var ms = new MemoryStream();
            var stream = new TStreamTransport(ms, ms);
            TProtocol protocol = new TCompactProtocol(stream);
            msg.Write(protocol);

            // ToArray copies the whole written buffer whatever the stream's position, so the
            // result holds exactly the bytes Write produced.
            return ms.ToArray();
        }

        /// <summary>
        /// Inverse of getIndex plus serialize: index picks the class and data supplies its fields.
        /// An unknown index gives null without reading the data.
        /// </summary>
        public TBase create(int index, byte[] data)
        {
            TBase tRet = null;
            
            // Builds the stream before the switch, so a null data array throws
            // ArgumentNullException here even when index is unknown.
            var inMem = new MemoryStream(data);
            var inStreamTransport = new TStreamTransport(inMem, inMem);
            // Must be the same protocol serialize uses; bytes written with a different protocol
            // would not decode correctly.
            TProtocol protocol = new TCompactProtocol(inStreamTransport);
            // Each case must match the code for the same class in the constructor, or a message
            // would come back as another type. For example, 605 builds a LogonResponse and 1204
            // builds an SRequestDownloadResource.
            switch (index)
            {
				// The battle block; codes 1 to 8 follow the same order as the add calls.
				case 1:
				tRet = new com.lantevan.battle.GainMaterial();
				break;
				case 2:
				tRet = new com.lantevan.battle.RequestAdd();
				break;
				case 3:
				tRet = new com.lantevan.battle.RequestBeginBattle();
				break;
				case 4:
				tRet = new com.lantevan.battle.RequestFinishBattle();
				break;
				case 5:
				tRet = new com.lantevan.battle.RequestSubDiamond();
				break;
				case 6:
				tRet = new com.lantevan.battle.RequestUpdateWP();
				break;
				case 7:
				tRet = new com.lantevan.battle.ResponseUpdateWP();
				break;
				case 8:
				tRet = new com.lantevan.battle.RspOnFinishBattle();
				break;
				// The common block begins at 100, matching the second group of registrations.
				case 100:
				tRet = new com.lantevan.common.IMMessage();
				break;
				case 101:
				tRet = new com.lantevan.common.RequestAssetVersion();
				break;
				case 102:
				tRet = new com.lantevan.common.RequestBuyTicket();
				break;
				case 103:
				tRet = new com.lantevan.common.RequestFriend();
				break;
				case 104:
				tRet = new com.lantevan.common.RequestGetEventState();
				break;
				case 105:
				tRet = new com.lantevan.common.RequestSetNotification();
				break;
				case 106:
				tRet = new com.lantevan.common.RequestUpdateName();
				break;
				case 107:
				tRet = new com.lantevan.common.ResponseEventState();
				break;
				case 108:
				tRet = new com.lantevan.common.ResponseFriend();
				break;
				case 109:
				tRet = new com.lantevan.common.ResponseStatus();
				break;
				case 110:
				tRet = new com.lantevan.common.ServerException();
				break;
				case 111:
				tRet = new com.lantevan.common.SocialLike();
				break;
				case 112:
				tRet = new com.lantevan.common.SocialLikeResponse();
				break;
				case 200:
				tRet = new com.lantevan.device.RequestResearchDevice();
				break;
				case 201:
				tRet = new com.lantevan.device.RequestUpgradeDevice();
				break;
				case 202:
				tRet = new com.lantevan.device.ResponseResearchDevice();
				break;
				case 203:
				tRet = new com.lantevan.device.ResponseUpgradeDevice();
				break;
				case 300:
				tRet = new com.lantevan.Friend.FriendInfo();
				break;
				case 301:
				tRet = new com.lantevan.Friend.RequestBattleCompanion();
				break;
				case 302:
				tRet = new com.lantevan.Friend.RequestUpdateFBFriends();
				break;
				case 303:
				tRet = new com.lantevan.Friend.ResponseBattleCompanion();
				break;
				case 304:
				tRet = new com.lantevan.Friend.ResponseFriendList();
				break;
				case 400:
				tRet = new com.lantevan.gun.GunTechLvl();
				break;
				case 401:
				tRet = new com.lantevan.gun.RequestEquipGun();
				break;
				case 402:
				tRet = new com.lantevan.gun.RequestSaleGun();
				break;
				case 403:
				tRet = new com.lantevan.gun.RequestUpgradeGun();
				break;
				case 404:
				tRet = new com.lantevan.gun.RequestUpgradeGunTec();
				break;
				case 405:
				tRet = new com.lantevan.gun.UserGunTechs();
				break;
				case 500:
				tRet = new com.lantevan.iap.RequestVerifyIAP();
				break;
				case 501:
				tRet = new com.lantevan.iap.ResponseVerifyIAP();
				break;
				case 502:
				tRet = new com.lantevan.iap.VerifyPara();
				break;
				case 503:
				tRet = new com.lantevan.iap.VerifyResult();
				break;
				case 504:
				tRet = new com.lantevan.iap.VRequestVerifyAmazonIAB();
				break;
				case 505:
				tRet = new com.lantevan.iap.VVerifyAmazon();
				break;
				case 600:
				tRet = new com.lantevan.logon.Activity();
				break;
				case 601:
				tRet = new com.lantevan.logon.BindRequest();
				break;
				case 602:
				tRet = new com.lantevan.logon.BindResponse();
				break;
				case 603:
				tRet = new com.lantevan.logon.DailyTask();
				break;
				case 604:
				tRet = new com.lantevan.logon.LogonRequest();
				break;
				case 605:
				tRet = new com.lantevan.logon.LogonResponse();
				break;
				case 606:
				tRet = new com.lantevan.logon.RefreshTasks();
				break;
				case 607:
				tRet = new com.lantevan.logon.RequestUpdateDailyTaskStatus();
				break;
				case 608:
				tRet = new com.lantevan.logon.ResponseOnRefreshTasks();
				break;
				case 609:
				tRet = new com.lantevan.logon.ResponseUpdateDailyTaskStatus();
				break;
				case 700:
				tRet = new com.lantevan.mission.BonusTask();
				break;
				case 701:
				tRet = new com.lantevan.mission.Mission();
				break;
				case 702:
				tRet = new com.lantevan.mission.MissionProInfo();
				break;
				case 703:
				tRet = new com.lantevan.mission.RequestMission();
				break;
				case 704:
				tRet = new com.lantevan.mission.UpdateMission();
				break;
				case 800:
				tRet = new com.lantevan.offerwall.ReqCompleteOfferwall();
				break;
				case 801:
				tRet = new com.lantevan.offerwall.ReqVideoFinish();
				break;
				case 900:
				tRet = new com.lantevan.shop.Commodity();
				break;
				case 901:
				tRet = new com.lantevan.shop.DiamondsInfo();
				break;
				case 902:
				tRet = new com.lantevan.shop.GachaInformation();
				break;
				case 903:
				tRet = new com.lantevan.shop.RequestBuyCommodity();
				break;
				case 904:
				tRet = new com.lantevan.shop.RequestGetReward();
				break;
				case 905:
				tRet = new com.lantevan.shop.RequestOnGacha();
				break;
				case 906:
				tRet = new com.lantevan.shop.RequestShopInfo();
				break;
				case 907:
				tRet = new com.lantevan.shop.ResponseBuyCommodity();
				break;
				case 908:
				tRet = new com.lantevan.shop.ResponseGetReward();
				break;
				case 909:
				tRet = new com.lantevan.shop.ResponseShopInfo();
				break;
				case 910:
				tRet = new com.lantevan.shop.RspOnGacha();
				break;
				case 911:
				tRet = new com.lantevan.shop.ShopInformation();
				break;
				// The userinfo block runs from 1000 to 1018, the largest group in the table.
				case 1000:
				tRet = new com.lantevan.userinfo.DeviceInformation();
				break;
				case 1001:
				tRet = new com.lantevan.userinfo.GunInformation();
				break;
				case 1002:
				tRet = new com.lantevan.userinfo.InfoUserInfoUpdate();
				break;
				case 1003:
				tRet = new com.lantevan.userinfo.KeyMaterialInformation();
				break;
				case 1004:
				tRet = new com.lantevan.userinfo.NormalMaterialInformation();
				break;
				case 1005:
				tRet = new com.lantevan.userinfo.RequestInit();
				break;
				case 1006:
				tRet = new com.lantevan.userinfo.RequestSetTitle();
				break;
				case 1007:
				tRet = new com.lantevan.userinfo.RequestUpdateTitle();
				break;
				case 1008:
				tRet = new com.lantevan.userinfo.RequestUpdateTutorial();
				break;
				case 1009:
				tRet = new com.lantevan.userinfo.ResponseUpdateTitle();
				break;
				case 1010:
				tRet = new com.lantevan.userinfo.ResponseUserInit();
				break;
				case 1011:
				tRet = new com.lantevan.userinfo.ResponseWithStatus();
				break;
				case 1012:
				tRet = new com.lantevan.userinfo.Title();
				break;
				case 1013:
				tRet = new com.lantevan.userinfo.TitleGlobalData();
				break;
				case 1014:
				tRet = new com.lantevan.userinfo.UserInfo();
				break;
				case 1015:
				tRet = new com.lantevan.userinfo.UserStatus();
				break;
				case 1016:
				tRet = new com.lantevan.userinfo.ZRequestGetDailyTask();
				break;
				case 1017:
				tRet = new com.lantevan.userinfo.ZResponseDailyTask();
				break;
				case 1018:
				tRet = new com.lantevan.userinfo.ZWeaponData();
				break;
				case 1100:
				tRet = new com.lantevan.winGift.GiftItem();
				break;
				case 1101:
				tRet = new com.lantevan.winGift.RequestGetGift();
				break;
				case 1102:
				tRet = new com.lantevan.winGift.RequestOnReceiveAllGift();
				break;
				case 1103:
				tRet = new com.lantevan.winGift.RequestOnReceiveGift();
				break;
				case 1104:
				tRet = new com.lantevan.winGift.RspGetGift();
				break;
				// Last block, 1200 to 1204; a new group added after it would need both an add call
				// and a case here.
				case 1200:
				tRet = new com.lantevan.xAddMessage.RequestAddChances();
				break;
				case 1201:
				tRet = new com.lantevan.xAddMessage.RequestOnExchange();
				break;
				case 1202:
				tRet = new com.lantevan.xAddMessage.ResponseOnExchange();
				break;
				case 1203:
				tRet = new com.lantevan.xAddMessage.RspAddChances();
				break;
				case 1204:
				tRet = new com.lantevan.xAddMessage.SRequestDownloadResource();
				break;
                // Any code not listed, including -1 from getIndex, lands here and leaves the
                // result null.
                default :
                tRet = null;
                break;
            }
            // Read runs only once a class is known; it fills the new instance from the
            // compact-protocol bytes already wrapped above.
            if (tRet != null) {
                tRet.Read (protocol);
            }
            
            // Callers must check for null, which means the code was not recognised; a recognised
            // code returns an object of that class filled from data.
            return tRet;
        }
    }

}
