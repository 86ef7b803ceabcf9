/*
 * Carries UserData's progress to and from its stored JSON form. CopyFrom fills this object from a
 * UserData, and CopyTo writes its values back into one. Scalars are copied and TotalCoin goes
 * through decimal text. The lists and statistics are passed by reference, so after either copy
 * both objects hold the same list instances.
 */
using System.Collections.Generic;

/// <summary>
/// The stored form of UserData's progress. Each field starts at the value ResetData gives, so a
/// field that the stored JSON lacks keeps its reset value.
/// </summary>
public class SaveData
{
    public string userID = string.Empty;
    public bool isNotification = true;
    public int ruby;
    public long coin;
    public int contract;
    public int rebirthPoint;
    public int rebirth;
    public bool isIntro;
    public bool isNoAds;
    public bool isNoAds1;
    public string lastUpdate = string.Empty;
    public string homeName = string.Empty;
    public string TotalCoin = "0";
    public List<Achievement> achievement = new List<Achievement>();
    public List<Field> fieldList = new List<Field>();
    public List<Build> buildList = new List<Build>();
    public List<Costume> costumeList = new List<Costume>();
    public List<Skill> buffList = new List<Skill>();
    public List<Ally> allyList = new List<Ally>();
    public List<Skill> skillList = new List<Skill>();
    public List<Album> albumList = new List<Album>();
    public Statistics statistics = new Statistics();

    public void CopyFrom(UserData userData)
    {
        userID = userData.userID;
        isNotification = userData.isNotification;
        ruby = userData.ruby;
        coin = userData.coin;
        contract = userData.contract;
        rebirthPoint = userData.rebirthPoint;
        rebirth = userData.rebirth;
        isIntro = userData.isIntro;
        isNoAds = userData.isNoAds;
        isNoAds1 = userData.isNoAds1;
        lastUpdate = userData.lastUpdate;
        homeName = userData.homeName;
        // ToString gives the full decimal digits, for example "123456789012345678901234567890",
        // which CopyTo reads back with the string constructor.
        TotalCoin = userData.TotalCoin.ToString();
        // These assignments share the lists rather than copying them: a change made through
        // userData.buildList after CopyFrom also shows here.
        achievement = userData.achievement;
        fieldList = userData.fieldList;
        buildList = userData.buildList;
        costumeList = userData.costumeList;
        buffList = userData.buffList;
        allyList = userData.allyList;
        skillList = userData.skillList;
        albumList = userData.albumList;
        statistics = userData.statistics;
    }

    public void CopyTo(UserData userData)
    {
        userData.userID = userID;
        userData.isNotification = isNotification;
        userData.ruby = ruby;
        userData.coin = coin;
        userData.contract = contract;
        userData.rebirthPoint = rebirthPoint;
        userData.rebirth = rebirth;
        userData.isIntro = isIntro;
        userData.isNoAds = isNoAds;
        userData.isNoAds1 = isNoAds1;
        userData.lastUpdate = lastUpdate;
        userData.homeName = homeName;
        userData.TotalCoin = new ScottGarland.BigInteger(TotalCoin);
        userData.fieldList = fieldList;
        userData.buildList = buildList;
        userData.costumeList = costumeList;
        userData.buffList = buffList;
        userData.allyList = allyList;
        userData.skillList = skillList;
        userData.albumList = albumList;
        userData.statistics = statistics;

        // The stored achievements come first; the seeded ones fill in the IDs the save lacks.
        List<Achievement> seeded = userData.achievement;
        // seeded has to be taken before this line, or the list UserData held before CopyTo would
        // be lost. From here on userData.achievement is this object's own list, so each
        // AddAchievement call adds to it too.
        userData.achievement = achievement;
        foreach (Achievement item in seeded)
        {
            userData.AddAchievement(item);
        }
    }
}
