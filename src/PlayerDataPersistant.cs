/// <summary>
/// Component holding an integer Coins count, starting at zero, reached through Singleton.Instance.
/// </summary>
public class PlayerDataPersistant : Singleton<PlayerDataPersistant>
{
    public int Coins = 0;
}
