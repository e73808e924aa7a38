/// <summary>
/// Component holding an integer Fuel count, starting at zero, reached through Singleton.Instance.
/// </summary>
public class FuelMan : Singleton<FuelMan>
{
    public int Fuel = 0;
}
