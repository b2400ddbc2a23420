using System.Collections.Generic;
using BrariRio.Thrift;
using com.lantevan.logon;
using com.lantevan.userinfo;
using Thrift.Collections;
using Thrift.Protocol;
using Xunit;

public class ThriftTests
{
	public ThriftTests()
	{
		TestWorld.Reset();
	}

	static ResponseUserInit SampleUserInit()
	{
		UserInfo user = new UserInfo();
		user.UserId = 42;
		user.NickName = "Zoë";
		user.Coins = -5;
		user.Diamonds = 1234567;
		user.HasGetBonus = true;
		user.IsPaidUser = false;
		user.Tutorial = 11;
		user.EquippedGuns = new List<int>();
		for (int i = 0; i < 20; i++)
			user.EquippedGuns.Add(i * 1000 - 3);
		user.GunTechLevels = new Dictionary<int, int> { { 1, 2 }, { 300, -4 } };

		ResponseUserInit init = new ResponseUserInit();
		init.UserInfo = user;
		Activity activity = new Activity();
		activity.Type = ActivityType.Damage;
		activity.Value = 1.5;
		init.ActivityList = new List<Activity> { activity };
		DailyTask task = new DailyTask();
		task.TaskID = 7;
		task.GotRewards = true;
		init.DailyTaskList = new List<DailyTask> { task };
		init.HasBind = false;
		init.WeaponUpgradeTecCoins = new Dictionary<byte, List<int>> { { 3, new List<int> { 10, 20 } } };
		init.ExchangeGems = new Dictionary<int, double> { { 1, 0.25 }, { 2, -3e10 } };
		init.ReseachDevPriceNew = new Dictionary<int, Dictionary<int, int>> {
			{ 1, new Dictionary<int, int> { { 2, 3 } } }, { 4, new Dictionary<int, int>() } };
		init.FreeWPCnt = -2;
		init.AssetsDownloadData = new THashSet<byte> { 1, 200 };
		return init;
	}

	static void AssertSample(ResponseUserInit back)
	{
		Assert.Equal(42, back.UserInfo.UserId);
		Assert.Equal("Zoë", back.UserInfo.NickName);
		Assert.Equal(-5, back.UserInfo.Coins);
		Assert.Equal(1234567, back.UserInfo.Diamonds);
		Assert.True(back.UserInfo.HasGetBonus);
		Assert.True(back.UserInfo.__isset.isPaidUser);
		Assert.False(back.UserInfo.IsPaidUser);
		Assert.Equal(20, back.UserInfo.EquippedGuns.Count);
		Assert.Equal(18997, back.UserInfo.EquippedGuns[19]);
		Assert.Equal(-4, back.UserInfo.GunTechLevels[300]);
		Assert.Equal(ActivityType.Damage, back.ActivityList[0].Type);
		Assert.Equal(1.5, back.ActivityList[0].Value);
		Assert.True(back.DailyTaskList[0].GotRewards);
		Assert.True(back.__isset.hasBind);
		Assert.False(back.HasBind);
		Assert.Equal(new List<int> { 10, 20 }, back.WeaponUpgradeTecCoins[3]);
		Assert.Equal(-3e10, back.ExchangeGems[2]);
		Assert.Equal(3, back.ReseachDevPriceNew[1][2]);
		Assert.Empty(back.ReseachDevPriceNew[4]);
		Assert.Equal(-2, back.FreeWPCnt);
		Assert.Contains((byte)200, back.AssetsDownloadData);
		Assert.Equal(2, back.AssetsDownloadData.Count);
	}

	[Fact]
	public void UserInitComesBackEqualThroughCompactThrift()
	{
		ResponseUserInit init = SampleUserInit();
		byte[] bytes = CompactThrift.serialize(init);
		ResponseUserInit back = CompactThrift.deserialize<ResponseUserInit>(bytes);
		AssertSample(back);
		Assert.Equal(bytes, CompactThrift.serialize(back));
	}

	[Fact]
	public void UserInitComesBackEqualThroughMessageFactory()
	{
		com.lantevan.zeo.MessageFactory factory = new com.lantevan.zeo.MessageFactory();
		ResponseUserInit init = SampleUserInit();
		short id = factory.getIndex(init);
		Assert.Equal(1010, id);
		TBase back = factory.create(id, factory.serialize(init));
		AssertSample(Assert.IsType<ResponseUserInit>(back));
	}

	class Cracker : com.lantevan.zeo.MessageCracker
	{
		public readonly List<string> calls = new List<string>();

		public Cracker() : base(new com.lantevan.zeo.MessageFactory())
		{
		}

		public override void onMessage(LogonResponse msg, object obj)
		{
			calls.Add("LogonResponse " + msg.Uid + " " + obj);
		}

		public override void onMessage(ResponseUserInit msg, object obj)
		{
			calls.Add("ResponseUserInit " + obj);
		}
	}

	[Fact]
	public void CrackerCallsTheOverloadOfTheMessageType()
	{
		Cracker cracker = new Cracker();
		LogonResponse response = new LogonResponse();
		response.Uid = 5;
		cracker.dispatch(response, "a");
		cracker.dispatch(new ResponseUserInit(), "b");
		cracker.dispatch(new LogonRequest(), "c");
		Assert.Equal(new List<string> { "LogonResponse 5 a", "ResponseUserInit b" }, cracker.calls);
	}
}
