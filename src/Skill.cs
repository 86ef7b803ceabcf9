/// <summary>
/// Saved skill with ID, kind and level. Its power reads the Balance row at the current level, so ID
/// 1 at level 5 reads row Skill1,5.
/// </summary>
public class Skill
{
    public enum KIND
    {
        NORMAL,
        REBIRTH,
    }

    public int ID;
    public KIND kind;
    public int level;

    public int power
    {
        get
        {
            return GetData(level).power;
        }
    }

    /// <summary>
    /// Skill ID n is the n-th BalanceManager.Skill_Key.
    /// </summary>
    public BalanceManager.LevelData GetData(int level)
    {
        return BalanceManager.GetData((BalanceManager.Skill_Key)(ID - 1), level);
    }
}
