/// <summary>
/// The scene that is loaded now. LoadingView sets it after each load; Reset, called at start-up in
/// the boot scene, sets it to BootStrap. Scene.Loading (the boot scene, where the login runs) and
/// SceneState.MAIN (the base menu) are the names some callers use for those scenes.
/// </summary>
public static class SceneController
{
	public static class Scene
	{
		public const SceneType Loading = SceneType.BootStrap;
	}

	public static class SceneState
	{
		public const SceneType MAIN = SceneType.Menu;
	}

	public static SceneType currentScene = SceneType.BootStrap;

	public static void Reset()
	{
		currentScene = SceneType.BootStrap;
	}
}
