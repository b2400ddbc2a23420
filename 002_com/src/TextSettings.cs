using System.Reflection;

/// <summary>
/// The tutorial texts by language, indexed by main step and then small step (row 0 fills step 0).
/// Only the English tables, TutorialsControler's own, are in the game; the other languages show them too.
/// </summary>
public static class TextSettings
{
	public static string[][] mainTuto_Eng = EnglishTable("_tutorialMainText");
	public static string[][] smallTuto_Eng = EnglishTable("_tutorialSmallText");
	public static string[][] mainTuto_French = mainTuto_Eng;
	public static string[][] smallTuto_French = smallTuto_Eng;
	public static string[][] mainTuto_German = mainTuto_Eng;
	public static string[][] smallTuto_German = smallTuto_Eng;
	public static string[][] mainTuto_Russian = mainTuto_Eng;
	public static string[][] smallTuto_Russian = smallTuto_Eng;
	public static string[][] mainTuto_Spanish = mainTuto_Eng;
	public static string[][] smallTuto_Spanish = smallTuto_Eng;
	public static string[][] mainTuto_Port = mainTuto_Eng;
	public static string[][] smallTuto_Port = smallTuto_Eng;
	public static string[][] mainTuto_Ita = mainTuto_Eng;
	public static string[][] smallTuto_Ita = smallTuto_Eng;

	// TutorialsControler's own table, which it holds privately and sets from these.
	static string[][] EnglishTable(string name)
	{
		return (string[][])typeof(TutorialsControler).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
	}
}
