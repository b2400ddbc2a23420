// The stand-in for the game server: the one player it keeps in memory, and its answer to each request.
using System;
using System.Collections.Generic;
using Thrift.Collections;
using Thrift.Protocol;
using com.lantevan.battle;
using com.lantevan.common;
using com.lantevan.device;
using com.lantevan.Friend;
using com.lantevan.gun;
using com.lantevan.iap;
using com.lantevan.logon;
using com.lantevan.mission;
using com.lantevan.offerwall;
using com.lantevan.shop;
using com.lantevan.userinfo;
using com.lantevan.winGift;
using com.lantevan.xAddMessage;

namespace GameServer
{
	/// <summary>
	/// One player and the answers built from it. Requests change only what they name (a stored
	/// step, a price taken, an item given); there are no other game rules here. The server calls
	/// Handle under a lock on the player.
	/// </summary>
	public class Player
	{
		public const int ReviveGems = 5, FullWPGems = 10, RefreshShopGems = 8, RefreshTaskGems = 8, BindGems = 30;

		public UserInfo info = new UserInfo();
		public string guid;
		public bool bound;
		public string resourceVersion = "1_1_1";
		public int soulStones;
		public int halloweenCount;
		public int chancePrice = 10;
		public List<DailyTask> dailyTasks = new List<DailyTask>();
		public List<GiftItem> gifts = new List<GiftItem>();
		public List<Commodity> shop = new List<Commodity>();
		public List<Commodity> gachaRewards = new List<Commodity>();
		public int gachaCount;
		public int battleTaskId;
		public RequestFinishBattle lastFinish;
		public THashSet<byte> downloadedAssets = new THashSet<byte>();
		public Dictionary<int, int> halloweenExchange = new Dictionary<int, int> { { 0, 10 }, { 1, 30 }, { 2, 60 }, { 3, 100 } };
		private int nextGunUid = 2;

		public Player()
		{
			info.UserId = 1;
			info.NickName = "Player";
			info.Level = 1;
			info.CurrLevelNeedExp = 100;
			info.Coins = 1000;
			info.Diamonds = 50;
			info.UpgradeStones = 10;
			info.Tickets = 1;
			info.WarPoint = 50;
			info.FullWP = 50;
			info.HitPoint = 100;
			info.RefulePoint = 0;
			info.LogonDay = 1;
			info.Tutorial = 0;
			info.Guns = new List<GunInformation> { Gun(1, 1101) };
			info.EquippedGuns = new List<int> { 1 };
			info.GunTechLevels = new Dictionary<int, int>();
			info.Devices = new List<DeviceInformation>();
			info.NormalMaterials = new List<NormalMaterialInformation>();
			info.KeyMaterials = new List<KeyMaterialInformation>();
			info.Titles = new List<Title>();
			for (int i = 0; i < 4; i++)
			{
				Title title = new Title();
				title.Id = (byte)i;
				title.NeedExp = 100;
				info.Titles.Add(title);
			}
			info.CurrentTitle = info.Titles[0];
			info.Mission = new Mission();
			info.Mission.Series = 1;
			info.Mission.Chapter = 1;
			info.Mission.TaskIndex = 1;

			dailyTasks.Add(Task(1, com.lantevan.logon.TaskType.Kill, 100));
			dailyTasks.Add(Task(2, com.lantevan.logon.TaskType.CompleteMission, 3));
			dailyTasks.Add(Task(3, com.lantevan.logon.TaskType.WatchVideo, 1));
			dailyTasks.Add(Task(4, com.lantevan.logon.TaskType.GetResource, 1));
			dailyTasks.Add(Task(5, com.lantevan.logon.TaskType.GetResource, 2));

			GiftItem gift = new GiftItem();
			gift.GiftId = "1";
			gift.SenderName = "Server";
			gift.Description = "Welcome";
			gift.Commodity = Item(0, CommodityType.Diamond, 9002, 10, CostType.Coin, 0);
			gifts.Add(gift);

			// The shop shows 12 offers and the gacha board 14 rewards. Sub ids are the game's reward
			// ids: a gun's id, 9001 coins, 9002 gems, 9003 crystals, 9005 tickets.
			shop.Add(Item(1, CommodityType.Gun, 1201, 1, CostType.UpgradeStone, 20));
			for (int i = 2; i <= 12; i++)
				shop.Add(i % 2 == 0 ? Item(i, CommodityType.UpgradeStone, 9003, 5, CostType.Coin, 500) : Item(i, CommodityType.Ticket, 9005, 1, CostType.Coin, 800));
			for (int i = 0; i < 14; i++)
			{
				switch (i % 3)
				{
					case 0: gachaRewards.Add(Item(11 + i, CommodityType.Coin, 9001, 500, CostType.Coin, 0)); break;
					case 1: gachaRewards.Add(Item(11 + i, CommodityType.UpgradeStone, 9003, 3, CostType.Coin, 0)); break;
					default: gachaRewards.Add(Item(11 + i, CommodityType.Diamond, 9002, 5, CostType.Coin, 0)); break;
				}
			}
		}

		private GunInformation Gun(int uid, int gunId)
		{
			GunInformation gun = new GunInformation();
			gun.Uid = uid;
			gun.GunId = gunId;
			gun.Level = 1;
			gun.Quality = 1;
			return gun;
		}

		private static DailyTask Task(short id, com.lantevan.logon.TaskType type, int target)
		{
			DailyTask task = new DailyTask();
			task.TaskID = id;
			task.Type = type;
			task.Target = target;
			task.TargetValue = target;
			task.CurrValue = 0;
			task.RewardLevel = 1;
			task.GotRewards = false;
			return task;
		}

		private static Commodity Item(int id, CommodityType type, int subId, int amount, CostType costType, int price)
		{
			Commodity c = new Commodity();
			c.Id = id;
			c.CommodityType = type;
			c.SubId = subId;
			c.Amount = amount;
			c.CostType = costType;
			c.Price = price;
			c.Discount = 1;
			c.IsRecommend = false;
			c.SoldOut = false;
			return c;
		}

		public UserStatus Status()
		{
			UserStatus status = new UserStatus();
			status.CurrCoins = info.Coins;
			status.CurrDiamonds = info.Diamonds;
			status.CurrStones = info.UpgradeStones;
			return status;
		}

		private ResponseWithStatus Ok(bool result = true)
		{
			ResponseWithStatus response = new ResponseWithStatus();
			response.Result = result;
			response.Status = Status();
			return response;
		}

		private static ResponseStatus RetCode(int code, string msg)
		{
			ResponseStatus response = new ResponseStatus();
			response.RetCode = code;
			response.Msg = msg;
			return response;
		}

		/// <summary>Takes amount of the currency; false (and nothing taken) when there isn't enough.</summary>
		private bool Pay(CostType type, int amount)
		{
			switch (type)
			{
				case CostType.Coin:
					if (info.Coins < amount) return false;
					info.Coins -= amount;
					return true;
				case CostType.UpgradeStone:
					if (info.UpgradeStones < amount) return false;
					info.UpgradeStones -= amount;
					return true;
				case CostType.FriendPoint:
					if (info.FriendPoints < amount) return false;
					info.FriendPoints -= amount;
					return true;
				case CostType.SoulStone:
					if (soulStones < amount) return false;
					soulStones -= amount;
					return true;
			}
			return false;
		}

		/// <summary>Gives the item; a gun gets a new uid, which is returned (0 for anything else).</summary>
		private int Grant(Commodity c)
		{
			switch (c.CommodityType)
			{
				case CommodityType.Coin: info.Coins += c.Amount; break;
				case CommodityType.Diamond: info.Diamonds += c.Amount; break;
				case CommodityType.UpgradeStone: info.UpgradeStones += c.Amount; break;
				case CommodityType.Ticket: info.Tickets += c.Amount; break;
				case CommodityType.Gun:
					int uid = nextGunUid++;
					info.Guns.Add(Gun(uid, c.SubId));
					return uid;
				case CommodityType.NormalMaterial:
					NormalMaterialInformation material = info.NormalMaterials.Find(m => m.MaterialId == c.SubId);
					if (material == null)
					{
						material = new NormalMaterialInformation();
						material.MaterialId = c.SubId;
						info.NormalMaterials.Add(material);
					}
					material.Amount += c.Amount;
					break;
				case CommodityType.KeyMaterial:
					KeyMaterialInformation key = new KeyMaterialInformation();
					key.MaterialId = c.SubId;
					info.KeyMaterials.Add(key);
					break;
			}
			return 0;
		}

		private DeviceInformation Device(int deviceId)
		{
			DeviceInformation device = info.Devices.Find(d => d.DeviceId == deviceId);
			if (device == null)
			{
				device = new DeviceInformation();
				device.DeviceId = deviceId;
				device.UpgradeLevels = new Dictionary<int, int>();
				info.Devices.Add(device);
			}
			return device;
		}

		private int UnlockedTaskId()
		{
			return 100000 + info.Mission.Series * 1000 + info.Mission.Chapter * 100 + info.Mission.TaskIndex;
		}

		/// <summary>Game prices per level 1..10, the same simple table for every gun and device id.</summary>
		private static Dictionary<int, ZWeaponData> CostTable(IEnumerable<int> ids)
		{
			Dictionary<int, ZWeaponData> table = new Dictionary<int, ZWeaponData>();
			foreach (int id in ids)
			{
				ZWeaponData data = new ZWeaponData();
				data.Coins = new Dictionary<byte, int>();
				data.Crystal = new Dictionary<byte, int>();
				for (byte level = 1; level <= 10; level++)
				{
					data.Coins[level] = level * 200;
					data.Crystal[level] = level * 2;
				}
				table[id] = data;
			}
			return table;
		}

		private ResponseUserInit Init()
		{
			ResponseUserInit init = new ResponseUserInit();
			init.UserInfo = info;
			init.ActivityList = new List<Activity>();
			init.DailyTaskList = dailyTasks;
			init.NoticeText = "";
			init.NewFriendPoint = 0;
			init.HelpURL = "";
			init.BaseURL = "";
			init.HasBind = bound;
			init.ReviveGems = ReviveGems;
			init.FullWPGems = FullWPGems;
			init.RefreshShopGems = RefreshShopGems;
			init.RefreshTaskGems = RefreshTaskGems;
			init.UpgradeAPKGems = 30;
			init.BindGems = BindGems;
			init.WeaponUpgradeTecCoins = new Dictionary<byte, List<int>>();
			for (byte level = 1; level <= 10; level++)
			{
				// One price per GunProperty: Damage, FIRINGRARE, ClipSize, ReloadRate, Specialty.
				init.WeaponUpgradeTecCoins[level] = new List<int>();
				for (int property = 0; property < 5; property++)
					init.WeaponUpgradeTecCoins[level].Add(level * 100);
			}
			init.ExchangeGems = new Dictionary<int, double>();
			// Keyed by the ids of the guns and devices that the shipped data holds.
			init.DeviceCostData = CostTable(new[] { 2001 });
			init.GunCostData = CostTable(new[] { 1101, 1201, 1303, 1404 });
			init.ReseachDevPrice = new Dictionary<int, int>();
			init.ReseachDevPriceNew = new Dictionary<int, Dictionary<int, int>>();
			for (int level = 1; level <= 10; level++)
				init.ReseachDevPriceNew[level] = new Dictionary<int, int> { { 1, level * 300 }, { 2, level * 3 } };
			init.FreeWPCnt = 1;
			init.HalloweenExchangeData = halloweenExchange;
			init.SoulsStones = soulStones;
			init.TotalHalloweenCount = halloweenCount;
			init.BuySpecialChancePrice = chancePrice;
			init.StarterPackAvailable = false;
			init.AssetsDownloadData = downloadedAssets;
			return init;
		}

		/// <summary>The answer to a request, or null for a message that gets none.</summary>
		public TBase Handle(TBase request)
		{
			switch (request)
			{
				case LogonRequest r:
				{
					if (guid == null)
						guid = r.Guid;
					LogonResponse response = new LogonResponse();
					response.Uid = info.UserId;
					response.NeedUpdate = false;
					return response;
				}
				case SocialLike r:
				{
					SocialLikeResponse response = new SocialLikeResponse();
					response.Url = "http://127.0.0.1/like";
					return response;
				}
				case ZRequestGetDailyTask r:
				{
					ZResponseDailyTask response = new ZResponseDailyTask();
					response.DailyTaskList = dailyTasks;
					return response;
				}
				case RequestGetEventState r:
				{
					ResponseEventState response = new ResponseEventState();
					response.ShopRefresh = false;
					response.GemsDiscount = 1;
					response.HasFreeTicket = false;
					response.CarryCount = 0;
					response.FriendPoint = 0;
					response.GiftCount = gifts.Count;
					return response;
				}
				case RequestGetGift r:
				{
					RspGetGift response = new RspGetGift();
					response.GiftList = new List<GiftItem>(gifts);
					return response;
				}
				case RequestOnReceiveGift r:
				{
					GiftItem gift = gifts.Find(g => g.GiftId == r.GiftId);
					if (gift == null)
						return RetCode(1, "no such gift");
					gifts.Remove(gift);
					Grant(gift.Commodity);
					return RetCode(0, "");
				}
				case RequestOnReceiveAllGift r:
				{
					foreach (GiftItem gift in gifts)
						Grant(gift.Commodity);
					gifts.Clear();
					return Ok();
				}
				case RequestUpdateDailyTaskStatus r:
				{
					DailyTask task = dailyTasks.Find(t => t.TaskID == r.TaskID);
					if (task == null)
						return RetCode(1, "no such task");
					task.CurrValue += r.IncValue;
					ResponseUpdateDailyTaskStatus response = new ResponseUpdateDailyTaskStatus();
					response.TaskID = task.TaskID;
					response.CurrValue = task.CurrValue;
					return response;
				}
				case RefreshTasks r:
				{
					if (info.Diamonds < RefreshTaskGems)
						return Ok(false);
					info.Diamonds -= RefreshTaskGems;
					foreach (DailyTask task in dailyTasks)
					{
						task.CurrValue = 0;
						task.GotRewards = false;
					}
					ResponseOnRefreshTasks response = new ResponseOnRefreshTasks();
					response.DailyTaskList = dailyTasks;
					response.DiamondAmount = info.Diamonds;
					return response;
				}
				case BindRequest r:
				{
					BindResponse response = new BindResponse();
					response.FirstBind = !bound;
					if (!bound)
						info.Diamonds += BindGems;
					bound = true;
					response.Uid = info.UserId;
					response.Guid = guid ?? r.Guid;
					return response;
				}
				case RequestBattleCompanion r:
				{
					ResponseBattleCompanion response = new ResponseBattleCompanion();
					response.BattleCompanions = new List<FriendInfo>();
					if (!r.IsFriends)
					{
						FriendInfo stranger = new FriendInfo();
						stranger.UserId = 2;
						stranger.NickName = "Stranger";
						stranger.Level = 1;
						response.BattleCompanions.Add(stranger);
					}
					return response;
				}
				case RequestUpdateFBFriends r:
					return Ok();
				case RequestUpdateName r:
					info.NickName = r.Name;
					info.AvatarId = r.AvatarId;
					return Ok();
				case RequestUpdateTutorial r:
					info.Tutorial = r.Tutorial;
					return Ok();
				case RequestSetTitle r:
				{
					Title title = info.Titles.Find(t => t.Id == r.TitleId);
					if (title == null)
						return Ok(false);
					info.CurrentTitle = title;
					return Ok();
				}
				case RequestEquipGun r:
				{
					int index = (int)r.Index;
					if (index < 0 || index > info.EquippedGuns.Count || info.Guns.Find(g => g.Uid == r.GunUid) == null)
						return Ok(false);
					if (index == info.EquippedGuns.Count)
						info.EquippedGuns.Add(r.GunUid);
					else
						info.EquippedGuns[index] = r.GunUid;
					return Ok();
				}
				case RequestUpdateTitle r:
					return new ResponseUpdateTitle();
				case RequestFriend r:
					return new ResponseFriend();
				case RequestInit r:
					return Init();
				case InfoUserInfoUpdate r:
					return null;
				case RequestUpgradeGun r:
				{
					GunInformation gun = info.Guns.Find(g => g.Uid == r.GunUuid);
					if (gun == null)
						return Ok(false);
					gun.Level++;
					return Ok();
				}
				case RequestUpgradeGunTec r:
				{
					int family = (int)r.GunTechFamilies;
					int level;
					info.GunTechLevels.TryGetValue(family, out level);
					info.GunTechLevels[family] = level + 1;
					return Ok();
				}
				case RequestBuyTicket r:
					info.Tickets += r.Amount;
					return Ok();
				case RequestOnExchange r:
				{
					ResponseOnExchange response = new ResponseOnExchange();
					int cost;
					response.Result = halloweenExchange.TryGetValue(r.Index, out cost) && Pay(r.CostType, cost);
					if (response.Result)
					{
						response.Commodity = Item(0, CommodityType.Diamond, 9002, 10 * (r.Index + 1), r.CostType, cost);
						Grant(response.Commodity);
					}
					response.LeftAmount = soulStones;
					return response;
				}
				case RequestSaleGun r:
				{
					GunInformation gun = info.Guns.Find(g => g.Uid == r.GunUuid);
					if (gun == null)
						return Ok(false);
					info.Guns.Remove(gun);
					info.EquippedGuns.Remove(gun.Uid);
					return Ok();
				}
				case RequestUpgradeDevice r:
				{
					DeviceInformation device = Device(r.DeviceId);
					int type = (int)r.DeviceUpgradeType;
					int level;
					device.UpgradeLevels.TryGetValue(type, out level);
					device.UpgradeLevels[type] = level + 1;
					ResponseUpgradeDevice response = new ResponseUpgradeDevice();
					response.Status = Status();
					response.Devices = info.Devices;
					return response;
				}
				case RequestResearchDevice r:
				{
					Device(r.DeviceId).ResearchLevel++;
					ResponseResearchDevice response = new ResponseResearchDevice();
					response.Status = Status();
					response.Devices = info.Devices;
					response.NormalMaterial = info.NormalMaterials;
					return response;
				}
				case RequestMission r:
				{
					MissionProInfo response = new MissionProInfo();
					response.Mission = info.Mission;
					response.HalloweenUnlockedTaskId = 0;
					response.LeftHalloweenCount = 3;
					response.TaskUnlockData = new Dictionary<int, int>();
					return response;
				}
				case RequestShopInfo r:
				{
					ResponseShopInfo response = new ResponseShopInfo();
					response.ShopInfo = new ShopInformation();
					response.ShopInfo.CommodityList = shop;
					response.ShopInfo.RefreshTimeLeft = 3600;
					response.GachaInfo = new GachaInformation();
					response.GachaInfo.HasFree = false;
					response.GachaInfo.LeftCount = info.Tickets;
					response.GachaInfo.Rewards = gachaRewards;
					response.DiamondsInfo = new DiamondsInfo();
					// A gem multiplier for each of the six packs, read from entry 1; 1 is no bonus.
					response.DiamondsInfo.RewardPercent = new List<double> { 1, 1, 1, 1, 1, 1, 1 };
					return response;
				}
				case RequestBuyCommodity r:
				{
					ResponseBuyCommodity response = new ResponseBuyCommodity();
					Commodity c = shop.Find(x => x.Id == r.CommodityId);
					response.Result = c != null && !c.SoldOut && Pay(c.CostType, (int)Math.Ceiling(c.Price * c.Discount));
					if (response.Result)
					{
						c.SoldOut = true;
						response.GunUid = Grant(c);
					}
					response.UserStatus = Status();
					return response;
				}
				case RequestOnGacha r:
				{
					RspOnGacha response = new RspOnGacha();
					response.Result = info.Tickets > 0;
					if (response.Result)
					{
						info.Tickets--;
						response.Index = gachaCount++ % gachaRewards.Count;
						response.Reward = gachaRewards[response.Index];
						response.GunUuid = Grant(response.Reward);
					}
					response.Tickets = info.Tickets;
					response.LeftCount = info.Tickets;
					return response;
				}
				case RequestAddChances r:
				{
					if (info.Diamonds < chancePrice)
						return Ok(false);
					info.Diamonds -= chancePrice;
					RspAddChances response = new RspAddChances();
					response.NextPrice = chancePrice;
					response.CurrGems = info.Diamonds;
					return response;
				}
				case RequestGetReward r:
				{
					DailyTask task = dailyTasks.Find(t => t.TaskID == r.TaskID);
					if (task == null || task.GotRewards)
						return Ok(false);
					task.GotRewards = true;
					ResponseGetReward response = new ResponseGetReward();
					response.Commodity = Item(0, CommodityType.Coin, 9001, 100 * task.RewardLevel, CostType.Coin, 0);
					Grant(response.Commodity);
					return response;
				}
				case RequestUpdateWP r:
				{
					if (r.OperationType == UpdateWPType.FullWP)
					{
						if (info.Diamonds < FullWPGems)
							return Ok(false);
						info.Diamonds -= FullWPGems;
					}
					if (r.OperationType != UpdateWPType.UpdateWP)
						info.WarPoint = info.FullWP;
					ResponseUpdateWP response = new ResponseUpdateWP();
					response.WarPoint = info.WarPoint;
					response.LeftRefreshTime = 0;
					return response;
				}
				case RequestBeginBattle r:
				{
					battleTaskId = r.TaskId;
					ResponseUpdateWP response = new ResponseUpdateWP();
					response.WarPoint = info.WarPoint;
					response.LeftRefreshTime = 0;
					return response;
				}
				case RequestFinishBattle r:
				{
					lastFinish = r;
					info.Coins += r.GainCoins;
					soulStones += r.GainSoulStones;
					// Winning the furthest unlocked key mission unlocks the next one.
					if (r.TaskId == UnlockedTaskId())
					{
						Mission m = info.Mission;
						if (++m.TaskIndex > 6)
						{
							m.TaskIndex = 1;
							if (++m.Chapter > 7)
							{
								m.Chapter = 1;
								m.Series++;
							}
						}
					}
					RspOnFinishBattle response = new RspOnFinishBattle();
					response.GainCoins = r.GainCoins;
					response.GainExp = 0;
					response.UpgradeStone = 0;
					response.GainMaterialList = new List<GainMaterial>();
					response.CoinsAmount = info.Coins;
					response.CurrExp = info.Experience;
					response.CurrLevel = info.Level;
					response.CurrLevelNeedExp = info.CurrLevelNeedExp;
					response.CurrLevelWp = info.FullWP;
					response.CurrRefulePoint = info.RefulePoint;
					response.IsLevelUp = false;
					response.TaskRewardId = 0;
					response.RewardAmount = 0;
					response.GunUuid = 0;
					response.SoulStoneAmount = soulStones;
					response.TaskStatus = new List<ResponseUpdateDailyTaskStatus>();
					return response;
				}
				case RequestSubDiamond r:
					if (info.Diamonds < r.Amount)
						return Ok(false);
					info.Diamonds -= r.Amount;
					return Ok();
				case RequestVerifyIAP r:
					return Unpaid(r.ParaList == null ? 0 : r.ParaList.Count);
				case VRequestVerifyAmazonIAB r:
					return Unpaid(r.ParaList == null ? 0 : r.ParaList.Count);
				case RequestAdd r:
					info.Diamonds += r.Amount;
					return Ok();
				case RequestSetNotification r:
					info.ReceiveNotification = r.Open;
					return Ok();
				case ReqCompleteOfferwall r:
					info.Diamonds += r.Amount;
					return Ok();
				case SRequestDownloadResource r:
					downloadedAssets.Add(r.ResourceId);
					return RetCode(0, "");
				case ReqVideoFinish r:
					return null;
			}
			Console.Error.WriteLine("GameServer: no answer for " + request.GetType().FullName);
			return null;
		}

		/// <summary>Purchases are never confirmed: each receipt is answered Invalid and nothing is given.</summary>
		private ResponseVerifyIAP Unpaid(int count)
		{
			ResponseVerifyIAP response = new ResponseVerifyIAP();
			response.ResultList = new List<VerifyResult>();
			for (int i = 0; i < count; i++)
			{
				VerifyResult result = new VerifyResult();
				result.Result = IAPResult.Invalid;
				response.ResultList.Add(result);
			}
			response.UserStatus = Status();
			response.Guns = new List<int>();
			return response;
		}
	}
}
