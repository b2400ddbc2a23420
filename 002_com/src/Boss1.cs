/// <summary>
/// The second boss; it fights like the first one.
/// </summary>
public class Boss1 : Boss0
{
}
