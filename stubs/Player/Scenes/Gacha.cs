// The start's stand-in for the Gacha scene file (see Scenes.cs).
namespace Player
{
	public static partial class Scenes
	{
		// The casino: its manager lays the fourteen cards and the lights of the board out from their
		// prefabs and starts its flow in Awake; the Go button inside the board and the ticket button
		// above it, in front of the dimming mask; the ticket window, hidden until shown, with its
		// own mask and close button; the back key returns to the scene before.
		const string Gacha = """
		{
			"GachaManager": { "GachaManager": {
				"buyTicketButton": "/BuyTicketButton",
				"goButton": "/GoButton",
				"mask": "/Mask",
				"ticketsWindow": "/TicketsWindow",
				"PrefabGachaCard": "Local/Prefabs/UI/Gacha/GachaCard",
				"prefabPoint": "Local/Prefabs/UI/Gacha/GachaPoint"
			} },
			"Mask": { "position": [0, 0, 10], "Mask": {} },
			"GoButton": { "position": [0, -20, -30], "TouchableObject": {}, "Rectangle": { "_size": [120, 60] } },
			"BuyTicketButton": { "position": [290, 215, -30], "TouchableObject": {}, "Rectangle": { "_size": [80, 40] } },
			"TicketsWindow": {
				"active": false,
				"BuyTicketsWindow": { "item": "Local/Prefabs/UI/Gacha/TicketCard", "mask": "/TicketsWindow/Mask", "colseButton": "/TicketsWindow/Close" },
				"children": {
					"Mask": { "position": [0, 0, 20], "Mask": {} },
					"Close": { "position": [310, 190, -10], "TouchableObject": {}, "Rectangle": { "_size": [50, 50] } }
				}
			},
			"BackController": { "BackController": {} }
		}
		""";
	}
}
