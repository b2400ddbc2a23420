using UnityEngine;
using com.lantevan.shop;

/// <summary>
/// Rewards and shop goods: what they add to the player, and their pictures, names and colours.
/// Reward ids carry their kind: 1xxx gun, 2xxx material, 3xxx key material (of device id - 1000),
/// 600x title (index x - 1), 9001 coins, 9002 gems, 9003 crystals, 9005 tickets. For a gun the
/// amount is its quality.
/// </summary>
public static class ShopData
{
	public static void AddRewards(Commodity commodity, int gunUid)
	{
		AddRewards(commodity.CommodityType, commodity.SubId, commodity.Amount, gunUid);
	}

	public static void AddRewards(int id, int amount, int gunUid)
	{
		AddRewards(GetCommodityTypeById(id), id, amount, gunUid);
	}

	/// <summary>
	/// Titles come with the next login's data, so a title reward adds nothing here.
	/// </summary>
	private static void AddRewards(CommodityType type, int id, int amount, int gunUid)
	{
		switch (type)
		{
			case CommodityType.Coin:
				UserInformation.coins += amount;
				break;
			case CommodityType.Diamond:
				UserInformation.diamond += amount;
				break;
			case CommodityType.UpgradeStone:
				UserInformation.upgradeStones += amount;
				break;
			case CommodityType.Ticket:
				UserInformation.tickets += amount;
				break;
			case CommodityType.Gun:
				UserInformation.AddGun(id, 0, amount, gunUid);
				break;
			case CommodityType.NormalMaterial:
				UserInformation.AddNormalMaterial(id, amount);
				break;
			case CommodityType.KeyMaterial:
				UserInformation.AddKeyMaterial(id);
				break;
		}
	}

	public static CommodityType GetCommodityTypeById(int id)
	{
		switch (id)
		{
			case 9002:
				return CommodityType.Diamond;
			case 9003:
				return CommodityType.UpgradeStone;
			case 9005:
				return CommodityType.Ticket;
		}
		switch (id / 1000)
		{
			case 1:
				return CommodityType.Gun;
			case 2:
				return CommodityType.NormalMaterial;
			case 3:
				return CommodityType.KeyMaterial;
			case 6:
				return CommodityType.Title;
			default:
				return CommodityType.Coin;
		}
	}

	public static TextureRegion GetCommodityImage(Commodity commodity)
	{
		return GetCommodityImage(commodity.CommodityType, commodity.SubId, commodity.Amount);
	}

	/// <summary>
	/// Null for titles, whose pictures the reward windows hold themselves.
	/// </summary>
	public static TextureRegion GetCommodityImage(CommodityType type, int id, int amount)
	{
		switch (type)
		{
			case CommodityType.Coin:
				return StaticData.GetCoinImage(amount);
			case CommodityType.Diamond:
				return StaticData.GetDiamondImage(amount);
			case CommodityType.UpgradeStone:
				return StaticData.GetUpgradeStoneImage(amount);
			case CommodityType.Ticket:
				return StaticData.GetTicketImage(amount);
			case CommodityType.Gun:
				return StaticData.GetGunData(id).texturesShow[0];
			case CommodityType.KeyMaterial:
				return StaticData.GetKeyMaterialImage(id);
			case CommodityType.NormalMaterial:
				MaterialNormal material = DataAssetManager.Load("Data/Materials/" + id, typeof(MaterialNormal)) as MaterialNormal;
				return material == null ? null : material.image;
			default:
				return null;
		}
	}

	public static string GetNameById(int id, int amount)
	{
		TextNames texts = StaticData.textSettings;
		switch (GetCommodityTypeById(id))
		{
			case CommodityType.Gun:
				return NameSettingData.GetNameById(id);
			case CommodityType.NormalMaterial:
				return NameSettingData.GetNameById(id) + " X" + amount;
			case CommodityType.KeyMaterial:
				return NameSettingData.GetDeviceData(id - 1000).keyMaterialName;
			case CommodityType.Title:
				return texts.TITLE_NAME_ARRAY[id % 10 - 1];
			case CommodityType.Diamond:
				return amount + " " + texts.GEMS;
			case CommodityType.UpgradeStone:
				return amount + " " + texts.CRYSTALS;
			case CommodityType.Ticket:
				return amount + " " + texts.TICKETS;
			default:
				return amount + " " + texts.COINS;
		}
	}

	public static string GetDescriptionById(Commodity commodity)
	{
		TextNames texts = StaticData.textSettings;
		switch (commodity.CommodityType)
		{
			case CommodityType.Gun:
				return StaticData.GetGunData(commodity.SubId).data.description;
			case CommodityType.NormalMaterial:
				return MaterialManager.GetNormalMaterialDes(commodity.SubId);
			case CommodityType.KeyMaterial:
				return NameSettingData.GetDeviceData(commodity.SubId - 1000).keyMaterialDescription;
			case CommodityType.Title:
				return texts.TITLE_DES_ARRAY[commodity.SubId % 10 - 1];
			case CommodityType.UpgradeStone:
				return texts.CRYSTAL_DES;
			default:
				return GetNameById(commodity.SubId, commodity.Amount);
		}
	}

	/// <summary>
	/// Gun names are coloured by quality: grey, green, purple, orange; white otherwise.
	/// </summary>
	public static Color GetGunNameColor(int quality)
	{
		switch (quality)
		{
			case 0:
				return Color.gray;
			case 1:
				return Color.green;
			case 2:
				return new Color(0.5f, 0f, 0.5f, 1f);
			case 3:
				return new Color(1f, 0.38039216f, 0f, 1f);
			default:
				return Color.white;
		}
	}
}
