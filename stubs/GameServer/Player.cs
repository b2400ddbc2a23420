// The stand-in for the game server: the one player it keeps in memory, and its answer to each request.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using LitJson;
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
	/// step, a price taken, an item given); the prices are those of the tables that the log-in sends
	/// and of the shipped data (002_com/data). Its own rules are few: a level's need, the boxes'
	/// order, what moves the daily tasks on, the rewards of the battles and of the soul exchange,
	/// and the campaign's progress. The server calls Handle under a lock on the player.
	/// </summary>
	public class Player
	{
		public const int ReviveGems = 5, FullWPGems = 10, RefreshShopGems = 8, RefreshTaskGems = 8, BindGems = 30;
		// A war point comes back every WPSeconds, as AddPowerWindow counts them down; the shop
		// restocks every ShopSeconds, as SundryGoodsManager's timer restarts.
		public const int WPSeconds = 300, ShopSeconds = 7200;
		// The Halloween stages are 201100 + i (HalloweenMissionManager), so their run is 2011.
		const int HalloweenRun = 2011;

		static readonly string Data = DataFolder();
		static readonly List<Dictionary<string, string>> Stages = Table("Data/DataSettings/GamingData.txt");
		static readonly List<Dictionary<string, string>> LoginBonus = Table("Data/DataSettings/LoginBonus.txt");
		// The rewards that the world map's random and combo boards show.
		static readonly List<Dictionary<string, string>> RandomBoard = Table("Data/DataSettings/RewardMission.txt");
		static readonly List<Dictionary<string, string>> ComboBoard = Table("Data/DataSettings/ComboMission.txt");

		public UserInfo info = new UserInfo();
		public string guid;
		public bool bound;
		public string resourceVersion = "1_1_1";
		// The newest version of the game, and the oldest that may still play.
		public string latestVersion = GameConstant.GameVersion, oldestVersion = GameConstant.GameVersion;
		// The stand-in's own web address, where the notices are; the server sets it once it listens.
		public string webAddress = "";
		public int soulStones;
		public int halloweenCount = 3, leftHalloweenCount = 3;
		public int chancePrice = 10;
		public int freeDraws = 1, freeWPCount = 1;
		// The times that other players took this one into battle, and the friend points that gave.
		public int carryCount, newFriendPoints;
		// The stage reached in each run of stages outside the campaign, keyed by taskId / 100
		// (3011 the combo stages, 2011 the Halloween ones).
		public Dictionary<int, int> progress = new Dictionary<int, int>();
		public DateTime lastLogonDay;
		public DateTime wpSince = DateTime.UtcNow;
		public DateTime shopRestock = DateTime.UtcNow.AddSeconds(ShopSeconds);
		public List<DailyTask> dailyTasks = new List<DailyTask>();
		public List<GiftItem> gifts = new List<GiftItem>();
		public List<Commodity> shop = new List<Commodity>();
		public List<Commodity> gachaRewards = new List<Commodity>();
		// The events on (the log-in's ActivityList, such as a higher drop rate): none unless set.
		public List<Activity> activities = new List<Activity>();
		public int battleTaskId;
		// The boxes opened in all the battles so far: their materials follow on from one battle to the next.
		public int boxes;
		public RequestFinishBattle lastFinish;
		public THashSet<byte> downloadedAssets = new THashSet<byte>();
		public Dictionary<int, int> halloweenExchange = new Dictionary<int, int> { { 0, 10 }, { 1, 30 }, { 2, 60 }, { 3, 100 } };

		// The price tables that the log-in sends.
		public Dictionary<int, ZWeaponData> gunCost;
		public Dictionary<byte, List<int>> techCoins = new Dictionary<byte, List<int>>();
		public Dictionary<int, ZWeaponData> deviceCost = new Dictionary<int, ZWeaponData>();
		public Dictionary<int, Dictionary<int, int>> researchPrice = new Dictionary<int, Dictionary<int, int>>();
		public Dictionary<int, double> exchangeGems = new Dictionary<int, double> { { 9001, 100 }, { 9003, 0.5 } };

		private bool bonusDue;
		private int nextGunUid = 2;
		private readonly Random random = new Random();

		public Player()
		{
			info.UserId = 1;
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
			info.Tutorial = 0;
			info.Guns = new List<GunInformation> { Gun(1, 1101, 1, 1) };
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
			dailyTasks.Add(Task(4, com.lantevan.logon.TaskType.CostValue, 1));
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

			// Keyed by the ids of the guns that the shipped data holds; one technology price per
			// level and GunProperty (Damage, FIRINGRARE, ClipSize, ReloadRate, Specialty).
			gunCost = CostTable(new[] { 1101, 1201, 1303, 1404 });
			for (byte level = 1; level <= 10; level++)
				techCoins[level] = Enumerable.Repeat(level * 100, 5).ToList();
			// The device prices are those of the shipped devices (Data/Devices/<id>_<tier>.json, as
			// the laboratory shows them): research per tier, and per tier an upgrade's coins and
			// crystals. Their materials are bought with gems one to one.
			foreach (string file in Directory.GetFiles(Path.Combine(Data, "Data", "Devices"), "*.json"))
			{
				string[] name = Path.GetFileNameWithoutExtension(file).Split('_');
				int id = int.Parse(name[0]);
				byte tier = byte.Parse(name[1]);
				JsonData device = JsonMapper.ToObject(File.ReadAllText(file));
				if (!deviceCost.ContainsKey(id))
				{
					deviceCost[id] = new ZWeaponData();
					deviceCost[id].Coins = new Dictionary<byte, int>();
					deviceCost[id].Crystal = new Dictionary<byte, int>();
					researchPrice[id] = new Dictionary<int, int>();
				}
				deviceCost[id].Coins[tier] = (int)device["upgradePrice"];
				deviceCost[id].Crystal[tier] = (int)device["upgradeStone"];
				researchPrice[id][tier] = (int)device["researchPrice"];
				for (int i = 0; i < device["needMaterialID"].Count; i++)
					exchangeGems[(int)device["needMaterialID"][i]] = 1;
			}
		}

		/// <summary>The shipped data, found from the program, the current folder or this file.</summary>
		public static string DataFolder([CallerFilePath] string source = "")
		{
			foreach (string start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory(), Path.GetDirectoryName(source) })
				for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
				{
					string p = Path.Combine(d.FullName, "002_com", "data");
					if (Directory.Exists(p)) return p;
				}
			throw new DirectoryNotFoundException("002_com/data");
		}

		// The rows of a shipped table (tab-separated, a header of column names, up to its end line),
		// each by column name.
		static List<Dictionary<string, string>> Table(string path)
		{
			List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
			string[] lines = File.ReadAllLines(Path.Combine(Data, path));
			string[] names = lines[0].Split('\t');
			foreach (string line in lines.Skip(1))
			{
				if (line.Contains("end"))
					break;
				string[] cells = line.Split('\t');
				Dictionary<string, string> row = new Dictionary<string, string>();
				for (int i = 0; i < names.Length && i < cells.Length; i++)
					row[names[i].Trim()] = cells[i].Trim();
				rows.Add(row);
			}
			return rows;
		}

		// A value of a table's row by id, 0 where there is none.
		static int Value(List<Dictionary<string, string>> table, int id, string column)
		{
			Dictionary<string, string> row = table.Find(r => r["id"] == id.ToString());
			string text;
			int value;
			return row != null && row.TryGetValue(column, out text) && int.TryParse(text, out value) ? value : 0;
		}

		private static GunInformation Gun(int uid, int gunId, int level, int quality)
		{
			GunInformation gun = new GunInformation();
			gun.Uid = uid;
			gun.GunId = gunId;
			gun.Level = level;
			gun.Quality = quality;
			return gun;
		}

		// A kill task's Target is the kind of kill (noticeAndActivityData: 0 by gun, GunType 0 all).
		private static DailyTask Task(short id, com.lantevan.logon.TaskType type, int count)
		{
			DailyTask task = new DailyTask();
			task.TaskID = id;
			task.Type = type;
			task.Target = 0;
			task.GunType = 0;
			task.TargetValue = count;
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

		// A reward by the game's reward id (ShopData.GetCommodityTypeById).
		private static Commodity Reward(int rewardId, int amount)
		{
			return Item(0, ShopData.GetCommodityTypeById(rewardId), rewardId, amount, CostType.Coin, 0);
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

		private NormalMaterialInformation Material(int materialId)
		{
			NormalMaterialInformation material = info.NormalMaterials.Find(m => m.MaterialId == materialId);
			if (material == null)
			{
				material = new NormalMaterialInformation();
				material.MaterialId = materialId;
				info.NormalMaterials.Add(material);
			}
			return material;
		}

		/// <summary>
		/// Takes a price in coins, crystals and materials. What the player lacks of them is paid with
		/// gems at the ExchangeGems rates, summed and rounded up as GemsExchangeWindow shows it; false
		/// (and nothing taken) when the gems don't cover it either.
		/// </summary>
		private bool Pay(int coins, int crystals, Dictionary<int, int> materials = null)
		{
			float gems = 0;
			if (coins > info.Coins)
				gems += (coins - info.Coins) / (float)exchangeGems[9001];
			if (crystals > info.UpgradeStones)
				gems += (crystals - info.UpgradeStones) / (float)exchangeGems[9003];
			foreach (KeyValuePair<int, int> m in materials ?? new Dictionary<int, int>())
				if (m.Value > Material(m.Key).Amount)
					gems += (m.Value - Material(m.Key).Amount) / (float)exchangeGems[m.Key];
			if (!SpendGems((int)Math.Ceiling(gems)))
				return false;
			info.Coins = Math.Max(0, info.Coins - coins);
			info.UpgradeStones = Math.Max(0, info.UpgradeStones - crystals);
			foreach (KeyValuePair<int, int> m in materials ?? new Dictionary<int, int>())
				Material(m.Key).Amount = Math.Max(0, Material(m.Key).Amount - m.Value);
			return true;
		}

		/// <summary>Takes the gems, which moves the gem-spending task on; false (and none taken) when there aren't enough.</summary>
		private bool SpendGems(int gems)
		{
			if (gems > info.Diamonds)
				return false;
			info.Diamonds -= gems;
			if (gems > 0)
				Advance(com.lantevan.logon.TaskType.CostValue);
			return true;
		}

		/// <summary>Takes amount of the currency; false (and nothing taken) when there isn't enough.</summary>
		private bool Pay(CostType type, int amount)
		{
			switch (type)
			{
				case CostType.Coin:
					return Pay(amount, 0);
				case CostType.UpgradeStone:
					return Pay(0, amount);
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

		/// <summary>
		/// Gives the item; a gun comes as the game adds it (level 0, the amount its quality) with the
		/// uid that the item names or a new one, which is returned (0 for anything else).
		/// </summary>
		private int Grant(Commodity c)
		{
			switch (c.CommodityType)
			{
				case CommodityType.Coin: info.Coins += c.Amount; break;
				case CommodityType.Diamond: info.Diamonds += c.Amount; break;
				case CommodityType.UpgradeStone: info.UpgradeStones += c.Amount; break;
				case CommodityType.Ticket: info.Tickets += c.Amount; break;
				case CommodityType.Gun:
					int uid = c.GunUid > 0 ? c.GunUid : nextGunUid++;
					info.Guns.Add(Gun(uid, c.SubId, 0, c.Amount));
					return uid;
				case CommodityType.NormalMaterial:
					Material(c.SubId).Amount += c.Amount;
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

		/// <summary>Game prices per level 1..10, the same simple table for every gun id.</summary>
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

		// The first daily task of the type moves on by one, as NoticeAndActivityData.RefreshTaskByAddOne
		// does it on the game's side.
		private DailyTask Advance(com.lantevan.logon.TaskType type)
		{
			DailyTask task = dailyTasks.Find(t => t.Type == type);
			if (task != null)
				task.CurrValue++;
			return task;
		}

		// The war points that came back since wpSince.
		private void RefillWP()
		{
			DateTime now = DateTime.UtcNow;
			int points = (int)((now - wpSince).TotalSeconds / WPSeconds);
			if (info.WarPoint < info.FullWP && points > 0)
			{
				info.WarPoint = Math.Min(info.FullWP, info.WarPoint + points);
				wpSince = wpSince.AddSeconds(points * WPSeconds);
			}
			if (info.WarPoint >= info.FullWP)
				wpSince = now;
		}

		private ResponseUpdateWP WP()
		{
			ResponseUpdateWP response = new ResponseUpdateWP();
			response.WarPoint = info.WarPoint;
			response.LeftRefreshTime = info.WarPoint >= info.FullWP ? 0 : (int)Math.Ceiling(WPSeconds - (DateTime.UtcNow - wpSince).TotalSeconds);
			return response;
		}

		// A new day's first log-in: the login calendar moves on (back to day 1 after a day without
		// one, or after day 30) and its bonus is given; the casino's board is full again, with a
		// free draw.
		private void NewDay()
		{
			DateTime today = DateTime.Now.Date;
			if (lastLogonDay == today)
				return;
			info.LogonDay = lastLogonDay == today.AddDays(-1) ? info.LogonDay % 30 + 1 : 1;
			lastLogonDay = today;
			int day = info.LogonLevel * 30 + info.LogonDay;
			if (Value(LoginBonus, day, "bonusId") != 0)
				Grant(Reward(Value(LoginBonus, day, "bonusId"), Value(LoginBonus, day, "amount")));
			bonusDue = true;
			foreach (Commodity c in gachaRewards)
				c.SoldOut = false;
			freeDraws = 1;
		}

		private ResponseUserInit Init()
		{
			RefillWP();
			// The login calendar claims the day's bonus once, on the first init after the log-in.
			info.HasGetBonus = !bonusDue;
			bonusDue = false;
			ResponseUserInit init = new ResponseUserInit();
			init.UserInfo = info;
			init.ActivityList = activities;
			init.DailyTaskList = dailyTasks;
			init.NoticeText = "";
			init.NewFriendPoint = newFriendPoints;
			init.HelpURL = "";
			init.BaseURL = webAddress;
			init.HasBind = bound;
			init.ReviveGems = ReviveGems;
			init.FullWPGems = FullWPGems;
			init.RefreshShopGems = RefreshShopGems;
			init.RefreshTaskGems = RefreshTaskGems;
			init.UpgradeAPKGems = 30;
			init.BindGems = BindGems;
			init.WeaponUpgradeTecCoins = techCoins;
			init.ExchangeGems = exchangeGems;
			init.DeviceCostData = deviceCost;
			init.GunCostData = gunCost;
			init.ReseachDevPrice = new Dictionary<int, int>();
			init.ReseachDevPriceNew = researchPrice;
			init.FreeWPCnt = (short)freeWPCount;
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
					NewDay();
					LogonResponse response = new LogonResponse();
					response.Uid = info.UserId;
					response.NeedUpdate = false;
					return response;
				}
				case SocialLike r:
				{
					// The game's own page on the network that the request names.
					SocialLikeResponse response = new SocialLikeResponse();
					response.Url = r.Type == SocialType.Facebook ? GameConstant.APPPage : GameConstant.GoogleURL;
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
					response.HasFreeTicket = freeDraws > 0;
					response.CarryCount = carryCount;
					response.FriendPoint = newFriendPoints;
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
					// As a single claim: the game adds the gifts itself.
					foreach (GiftItem gift in gifts)
						Grant(gift.Commodity);
					gifts.Clear();
					return RetCode(0, "");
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
					// The claimed tasks stay claimed; the others start again, and the gems paid for
					// it count in the new round.
					foreach (DailyTask task in dailyTasks)
						if (!task.GotRewards)
							task.CurrValue = 0;
					SpendGems(RefreshTaskGems);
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
						// A soldier, the first of the titles that the stand-in sends.
						stranger.CurrentTitle = new Title();
						stranger.CurrentTitle.Id = info.Titles[0].Id;
						stranger.CurrentTitle.Level = 1;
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
				case RequestInit r:
					return Init();
				case RequestUpgradeGun r:
				{
					GunInformation gun = info.Guns.Find(g => g.Uid == r.GunUuid);
					int coins, crystals;
					ZWeaponData cost;
					if (gun == null || !gunCost.TryGetValue(gun.GunId, out cost) || !cost.Coins.TryGetValue((byte)(gun.Level + 1), out coins)
						|| !cost.Crystal.TryGetValue((byte)(gun.Level + 1), out crystals) || !Pay(coins, crystals))
						return Ok(false);
					gun.Level++;
					return Ok();
				}
				case RequestUpgradeGunTec r:
				{
					int family = (int)r.GunTechFamilies;
					int level;
					info.GunTechLevels.TryGetValue(family, out level);
					List<int> prices;
					if (!techCoins.TryGetValue((byte)(level + 1), out prices) || !Pay(prices[family % 5], 0))
						return Ok(false);
					info.GunTechLevels[family] = level + 1;
					return Ok();
				}
				case RequestBuyTicket r:
				{
					// The gems of StaticData.ticketsItem, which the ticket cards show; the game takes
					// them and adds the tickets itself.
					int row = Enumerable.Range(0, StaticData.ticketsItem.GetLength(0)).FirstOrDefault(i => StaticData.ticketsItem[i, 0] == r.Amount, -1);
					if (row < 0 || !SpendGems(StaticData.ticketsItem[row, 1]))
						return RetCode(1, "not enough gems");
					info.Tickets += r.Amount;
					return RetCode(0, "");
				}
				case RequestOnExchange r:
				{
					ResponseOnExchange response = new ResponseOnExchange();
					int cost;
					response.Result = halloweenExchange.TryGetValue(r.Index, out cost) && Pay(r.CostType, cost);
					if (response.Result)
					{
						// 10 gems a tier; the top tier gives the first of the shipped guns that the
						// player lacks, while there is one.
						int gun = r.Index == halloweenExchange.Keys.Max() ? gunCost.Keys.FirstOrDefault(id => !info.Guns.Exists(g => g.GunId == id)) : 0;
						response.Commodity = gun != 0 ? Item(0, CommodityType.Gun, gun, 1, r.CostType, cost)
							: Item(0, CommodityType.Diamond, 9002, 10 * (r.Index + 1), r.CostType, cost);
						response.Commodity.GunUid = Grant(response.Commodity);
					}
					response.LeftAmount = soulStones;
					return response;
				}
				case RequestUpgradeDevice r:
				{
					DeviceInformation device = Device(r.DeviceId);
					byte tier = (byte)r.DeviceUpgradeType;
					ZWeaponData cost;
					int coins, crystals;
					if (!deviceCost.TryGetValue(r.DeviceId, out cost) || !cost.Coins.TryGetValue(tier, out coins)
						|| !cost.Crystal.TryGetValue(tier, out crystals) || !Pay(coins, crystals))
						return Ok(false);
					int level;
					device.UpgradeLevels.TryGetValue(tier, out level);
					device.UpgradeLevels[tier] = level + 1;
					ResponseUpgradeDevice response = new ResponseUpgradeDevice();
					response.Status = Status();
					response.Devices = info.Devices;
					return response;
				}
				case RequestResearchDevice r:
				{
					// The next tier, for its coins and the materials that its data names.
					DeviceInformation device = Device(r.DeviceId);
					int tier = device.ResearchLevel + 1;
					string file = Path.Combine(Data, "Data", "Devices", r.DeviceId + "_" + tier + ".json");
					int coins;
					Dictionary<int, int> prices;
					Dictionary<int, int> materials = new Dictionary<int, int>();
					if (!File.Exists(file) || !researchPrice.TryGetValue(r.DeviceId, out prices) || !prices.TryGetValue(tier, out coins))
						return Ok(false);
					JsonData data = JsonMapper.ToObject(File.ReadAllText(file));
					for (int i = 0; i < data["needMaterialID"].Count; i++)
						materials[(int)data["needMaterialID"][i]] = (int)data["needMaterialAmount"][i];
					if (!Pay(coins, 0, materials))
						return Ok(false);
					device.ResearchLevel = tier;
					ResponseResearchDevice response = new ResponseResearchDevice();
					response.Status = Status();
					response.Devices = info.Devices;
					response.NormalMaterial = info.NormalMaterials;
					return response;
				}
				case RequestMission r:
				{
					int halloweenIndex;
					progress.TryGetValue(HalloweenRun, out halloweenIndex);
					MissionProInfo response = new MissionProInfo();
					response.Mission = info.Mission;
					response.HalloweenUnlockedTaskId = halloweenIndex;
					response.LeftHalloweenCount = leftHalloweenCount;
					response.TaskUnlockData = progress;
					return response;
				}
				case RequestShopInfo r:
				{
					// The shop restocks at the end of each period, and when the player pays for it.
					DateTime now = DateTime.UtcNow;
					bool restock = now >= shopRestock;
					while (now >= shopRestock)
						shopRestock = shopRestock.AddSeconds(ShopSeconds);
					if (r.RequestType == RequestShopType.UpdateShopInfo)
					{
						if (!SpendGems(RefreshShopGems))
							return Ok(false);
						restock = true;
					}
					if (restock)
						foreach (Commodity c in shop)
							c.SoldOut = false;
					ResponseShopInfo response = new ResponseShopInfo();
					response.ShopInfo = new ShopInformation();
					response.ShopInfo.CommodityList = shop;
					response.ShopInfo.RefreshTimeLeft = (int)Math.Ceiling((shopRestock - now).TotalSeconds);
					response.GachaInfo = new GachaInformation();
					response.GachaInfo.HasFree = freeDraws > 0;
					response.GachaInfo.LeftCount = gachaRewards.Count(c => !c.SoldOut);
					response.GachaInfo.Rewards = gachaRewards;
					response.DiamondsInfo = new DiamondsInfo();
					// A gem multiplier for each of the six packs, read from entry 1; 1 is no bonus.
					response.DiamondsInfo.RewardPercent = new List<double> { 1, 1, 1, 1, 1, 1, 1 };
					return response;
				}
				case RequestBuyCommodity r:
				{
					// The price as the shop shows it, rounded up after the discount.
					ResponseBuyCommodity response = new ResponseBuyCommodity();
					Commodity c = shop.Find(x => x.Id == r.CommodityId);
					response.Result = c != null && !c.SoldOut && Pay(c.CostType, (int)Math.Ceiling((float)(c.Price * c.Discount)));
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
					// A reward left on the board, for the free draw or else a ticket; it leaves the board.
					RspOnGacha response = new RspOnGacha();
					List<int> left = Enumerable.Range(0, gachaRewards.Count).Where(i => !gachaRewards[i].SoldOut).ToList();
					response.Result = left.Count > 0 && (freeDraws > 0 || info.Tickets > 0);
					if (response.Result)
					{
						if (freeDraws > 0)
							freeDraws--;
						else
							info.Tickets--;
						response.Index = left[random.Next(left.Count)];
						response.Reward = gachaRewards[response.Index];
						response.GunUuid = Grant(response.Reward);
						response.Reward.SoldOut = true;
					}
					response.Tickets = info.Tickets;
					response.LeftCount = gachaRewards.Count(c => !c.SoldOut);
					return response;
				}
				case RequestAddChances r:
				{
					if (!SpendGems(chancePrice))
						return Ok(false);
					leftHalloweenCount = halloweenCount;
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
					RefillWP();
					if (r.OperationType == UpdateWPType.FullWP)
					{
						if (!SpendGems(FullWPGems))
							return Ok(false);
						info.WarPoint = info.FullWP;
					}
					else if (r.OperationType == UpdateWPType.FullWPFree)
					{
						// A video's refill uses a free one only when the points aren't full, as
						// AddPowerWindow counts it.
						if (freeWPCount <= 0)
							return Ok(false);
						if (info.WarPoint < info.FullWP)
							freeWPCount--;
						info.WarPoint = info.FullWP;
					}
					RefillWP();
					return WP();
				}
				case RequestBeginBattle r:
				{
					// The stage's war points (its GamingData row, as the briefing shows them); a
					// Halloween stage also takes an attempt.
					RefillWP();
					int cost = Value(Stages, r.TaskId, "wpCost");
					bool halloween = r.MissionType == MissionType.ActivityMission;
					if (info.WarPoint < cost || (halloween && leftHalloweenCount <= 0))
						return Ok(false);
					info.WarPoint -= cost;
					if (halloween)
						leftHalloweenCount--;
					battleTaskId = r.TaskId;
					return WP();
				}
				case RequestFinishBattle r:
					return FinishBattle(r);
				case RequestSubDiamond r:
					if (!SpendGems(ReviveGems))
						return Ok(false);
					return Ok();
				case RequestVerifyIAP r:
					return Unpaid(r.ParaList == null ? 0 : r.ParaList.Count);
				case RequestSetNotification r:
					info.ReceiveNotification = r.Open;
					return Ok();
				case ReqCompleteOfferwall r:
					info.Diamonds += r.Amount;
					Advance(com.lantevan.logon.TaskType.Offerwall);
					return Ok();
				case SRequestDownloadResource r:
					downloadedAssets.Add(r.ResourceId);
					return RetCode(0, "");
				case ReqVideoFinish r:
					Advance(com.lantevan.logon.TaskType.WatchVideo);
					return null;
			}
			Console.Error.WriteLine("GameServer: no answer for " + request.GetType().FullName);
			return null;
		}

		/// <summary>
		/// A won battle: the coins, souls, experience (the stage's GamingData row) and boxes that it
		/// gave; the first win of the furthest campaign stage gives that row's reward and opens the
		/// next stage, a win of the reached stage of another run moves that run on, a won random or
		/// combo stage gives its board's reward, and a new level fills the war points.
		/// </summary>
		private RspOnFinishBattle FinishBattle(RequestFinishBattle r)
		{
			lastFinish = r;
			RspOnFinishBattle response = new RspOnFinishBattle();
			info.Coins += r.GainCoins;
			soulStones += r.GainSoulStones;
			response.GainCoins = r.GainCoins;
			response.SoulStoneAmount = r.GainSoulStones;

			response.GainExp = Value(Stages, r.TaskId, "exp");
			info.Experience += response.GainExp;
			while (info.Experience >= info.CurrLevelNeedExp)
			{
				info.Experience -= info.CurrLevelNeedExp;
				info.Level++;
				response.IsLevelUp = true;
				// A new level fills the war points.
				info.WarPoint = Math.Max(info.WarPoint, info.FullWP);
			}

			// Each box opens into one of the materials that the devices need, in turn, and every
			// fifth into crystals, counted over all the player's boxes.
			int[] materials = exchangeGems.Keys.Where(id => id / 1000 == 2).OrderBy(id => id).ToArray();
			response.GainMaterialList = new List<GainMaterial>();
			for (int i = 0; i < r.GainMaterialAmount; i++)
			{
				int box = boxes++;
				if (box % (materials.Length + 1) == materials.Length)
				{
					response.UpgradeStone++;
					continue;
				}
				int id = materials[box % (materials.Length + 1)];
				GainMaterial gain = response.GainMaterialList.Find(g => g.MaterialId == id);
				if (gain == null)
				{
					gain = new GainMaterial();
					gain.MaterialId = id;
					response.GainMaterialList.Add(gain);
				}
				gain.Amount++;
				Material(id).Amount++;
			}
			info.UpgradeStones += response.UpgradeStone;

			if (r.TaskId == UnlockedTaskId())
			{
				string reward;
				Dictionary<string, string> row = Stages.Find(s => s["id"] == r.TaskId.ToString());
				if (row != null && row.TryGetValue("reward", out reward) && reward != "0:0")
				{
					response.TaskRewardId = int.Parse(reward.Split(':')[0]);
					response.RewardAmount = int.Parse(reward.Split(':')[1]);
					response.GunUuid = Grant(Reward(response.TaskRewardId, response.RewardAmount));
				}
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
			else if (r.TaskId / 100000 != 1)
			{
				int reached;
				progress.TryGetValue(r.TaskId / 100, out reached);
				if (r.TaskId % 100 == reached)
					progress[r.TaskId / 100] = reached + 1;
			}
			// A won random or combo stage pays the reward that its board shows, in coins.
			List<Dictionary<string, string>> board = r.TaskId / 100000 == 4 ? RandomBoard : r.TaskId / 100000 == 3 ? ComboBoard : null;
			if (board != null && Value(board, r.TaskId, "reward") > 0)
			{
				response.TaskRewardId = 9001;
				response.RewardAmount = Value(board, r.TaskId, "reward");
				Grant(Reward(response.TaskRewardId, response.RewardAmount));
			}

			response.TaskStatus = new List<ResponseUpdateDailyTaskStatus>();
			DailyTask task = Advance(com.lantevan.logon.TaskType.CompleteMission);
			if (task != null)
			{
				ResponseUpdateDailyTaskStatus status = new ResponseUpdateDailyTaskStatus();
				status.TaskID = task.TaskID;
				status.CurrValue = task.CurrValue;
				response.TaskStatus.Add(status);
			}

			response.CoinsAmount = info.Coins;
			response.CurrExp = info.Experience;
			response.CurrLevel = info.Level;
			response.CurrLevelNeedExp = info.CurrLevelNeedExp;
			response.CurrLevelWp = info.FullWP;
			response.CurrRefulePoint = info.RefulePoint;
			return response;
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
