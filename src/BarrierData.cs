/// <summary>
/// The player's progress: levels up to unlockLevel are open; unlock is set on the first start.
/// </summary>
public class BarrierData
{
    public int unlockLevel;
    public bool unlock;
}
