using System;
using System.Linq;

/// <summary>
/// The level rows of skills and allies, from Resources/Balance.csv: a row for every level from 0
/// to the last.
/// </summary>
public class BalanceManager
{
    public enum Skill_Key
    {
        Skill1,
        Skill2,
        Skill3,
        Rebirth1,
    }

    public enum Ally_Key
    {
        Ally1,
        Ally2,
        Ally3,
    }

    public class LevelData
    {
        public int levelCost;
        public int power;
    }

    public static int GetSkillLevelCount(Skill_Key key)
    {
        return GetLastLevel(key);
    }

    public static int GetAllyLevelCount(Ally_Key key)
    {
        return GetLastLevel(key);
    }

    public static LevelData GetData(Enum key, int level)
    {
        string[] row = CSVData.GetRows("Balance", key.ToString(), level.ToString())[0];
        return new LevelData { levelCost = int.Parse(row[2]), power = int.Parse(row[3]) };
    }

    private static int GetLastLevel(Enum key)
    {
        return CSVData.GetRows("Balance", key.ToString()).Max(row => int.Parse(row[1]));
    }
}
