/// <summary>
/// The help page a player opened (DataAnalysis.ClickHelp); no page names it yet.
/// </summary>
public enum URLType
{
}
