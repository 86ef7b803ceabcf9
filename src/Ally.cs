public class Ally
{
    public int ID;
    public int level;
    public bool isPoison;

    /// <summary>
    /// Ally ID n is the n-th BalanceManager.Ally_Key.
    /// </summary>
    public BalanceManager.LevelData GetData(int level)
    {
        return BalanceManager.GetData((BalanceManager.Ally_Key)(ID - 1), level);
    }
}
