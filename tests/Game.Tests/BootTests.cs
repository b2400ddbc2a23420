using System;
using UnityEngine;
using Xunit;

public class BootTests
{
	public BootTests()
	{
		TestWorld.Reset();
	}

	static void ThePlayer(GameServer.Player player)
	{
		player.info.UserId = 4321;
		player.info.NickName = "Booted";
		player.info.Coins = 777;
		player.info.Level = 3;
	}

	[Fact]
	public void BootReachesTheMenuWithTheServersPlayer()
	{
		TestWorld.Boot(setUp: ThePlayer);
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(SceneType.Menu, LoadingView.currentScene);
		Assert.Equal(4321, UserInformation.userID);
		Assert.Equal("Booted", UserInformation.nickName);
		Assert.Equal(777, UserInformation.coins);
		Assert.Equal(3, UserInformation.level);
		Assert.Empty(TestWorld.LoggedExceptions);
	}

	[Fact]
	public void NewPlayerBootsIntoTheTutorialBattle()
	{
		TestWorld.Boot(newPlayer: true, setUp: ThePlayer);
		Assert.Equal("Test_Qi", Application.loadedLevelName);
		Assert.Equal(4321, UserInformation.userID);
	}
}
