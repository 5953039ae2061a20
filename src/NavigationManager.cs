/// <summary>
/// Held by GameManager; nothing is called on it yet.
/// </summary>
public class NavigationManager
{
}
