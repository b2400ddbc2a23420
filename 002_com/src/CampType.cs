/// <summary>
/// Whose a structure is: zombies attack the player's, and enemy ones (portals) are theirs.
/// </summary>
public enum CampType
{
	Player,
	Enemy,
}
