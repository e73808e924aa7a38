/// <summary>
/// Scene singleton holding the TopBar reference, found or created through Singleton.Instance.
/// </summary>
public class UIManager : Singleton<UIManager>
{
    public TopBar topBar;
}
