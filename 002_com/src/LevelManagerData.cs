/// <summary>
/// Keeps a single static current level number, initially zero, shared globally.
/// </summary>
public static class LevelManagerData
{
    public static int currentLevel = 0;
}
