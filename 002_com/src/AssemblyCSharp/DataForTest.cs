namespace AssemblyCSharp
{
	/// <summary>
	/// The gun quality and level of each GunCategory in a test battle (GameGlobal.isTest).
	/// </summary>
	public static class DataForTest
	{
		public static int[] gunTestQualities = new int[] { 0, 0, 0, 0 };
		public static int[] gunTestLevels = new int[] { 1, 1, 1, 1 };
	}
}
