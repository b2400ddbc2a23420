// The start's stand-in for the LogonPage scene file (see Scenes.cs).
namespace Player
{
	public static partial class Scenes
	{
		// The new player's pages (the name, the hero): not laid out yet.
		const string LogonPage = """
		{

		}
		""";
	}
}
