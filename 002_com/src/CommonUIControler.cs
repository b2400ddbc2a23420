using System;
using com.lantevan.shop;

/// <summary>
/// Checks that the player can pay a price. Only a gem shortfall opens a window here (the gem
/// shop); callers deal with the other shortfalls themselves.
/// </summary>
public class CommonUIControler
{
	/// <summary>
	/// Heard by the weapon screen, which puts every upgrade row back to normal mode.
	/// </summary>
	public static event Action eventOnRefreshUpgradeButton;

	public static bool CheckCoins(int amount)
	{
		return UserInformation.coins >= amount;
	}

	public static bool CheckStones(int amount)
	{
		return UserInformation.upgradeStones >= amount;
	}

	public static bool CheckTickets()
	{
		return UserInformation.tickets > 0;
	}

	public static bool CheckDiamonds(int amount)
	{
		if (UserInformation.diamond >= amount)
		{
			return true;
		}
		GemsWindowView.GetInstance().Show(null);
		return false;
	}

	public static bool CheckEnough(int cost, CostType costType)
	{
		switch (costType)
		{
			case CostType.Coin:
				return CheckCoins(cost);
			case CostType.UpgradeStone:
				return CheckStones(cost);
			case CostType.FriendPoint:
				return UserInformation.friendPoints >= cost;
			case CostType.SoulStone:
				return UserInformation.zombieSoulAmount >= cost;
			default:
				return false;
		}
	}

	public static void RefreshUpgradeButton()
	{
		if (eventOnRefreshUpgradeButton != null)
		{
			eventOnRefreshUpgradeButton();
		}
	}
}
