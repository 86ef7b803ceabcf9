/*
 * Tests UserData through the shared UserData.Instance, against the loaded CSV tables and the
 * ObscuredPrefs store. xUnit builds a fresh class instance for each test. Its constructor reloads
 * the tables, deletes the stored save and sound keys and calls LoadAll, and Dispose puts the
 * console back. Console output made during a test is captured, so the popup and scene tests can
 * compare it with the lines they expect. Progress tests write with Save and read back with LoadAll
 * or GetSaveData.
 */
using System;
using System.IO;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using Xunit;

public class UserDataTests : IDisposable
{
    private readonly UserData userData = UserData.Instance;
    private readonly StringWriter output = new StringWriter();
    /// <summary>
    /// The console as it was at construction, kept so that Dispose can restore it.
    /// </summary>
    private readonly TextWriter console = Console.Out;

    // Each test starts as a new player would: the game data loaded and nothing stored.
    public UserDataTests()
    {
        CSVData.Load();
        // With the USER_DATA key gone, the LoadAll below finds no save. Removing bgm and sfx lets
        // isBGM and isSFX start from their defaults, which the sound test expects to be 1.
        ObscuredPrefs.DeleteKey(UserData.PREFS.USER_DATA.ToString());
        ObscuredPrefs.DeleteKey("bgm");
        ObscuredPrefs.DeleteKey("sfx");
        userData.LoadAll();
        // Redirected only after LoadAll, so the captured output starts empty and holds only what
        // the test itself causes.
        Console.SetOut(output);
    }

    public void Dispose()
    {
        // Restores the console that the constructor replaced, so later tests and the runner write
        // to it again.
        Console.SetOut(console);
    }

    /// <summary>
    /// ID n maps to the n-th Skill_Key, so ID 1 is Skill1 and ID 4 is Rebirth1.
    /// </summary>
    private static Skill NewSkill(int id, int level, Skill.KIND kind = Skill.KIND.NORMAL)
    {
        return new Skill { ID = id, level = level, kind = kind };
    }

    [Fact]
    public void NewPlayerGetsADefaultSave()
    {
        // A new player gets a StartTime, a stored save and achievements "1" to "20", as many as
        // ACHIEVEMENT_KIND has values.
        Assert.NotEqual(0, userData.statistics.StartTime);
        Assert.NotEmpty(userData.GetSaveData());
        Assert.Equal(Enumerable.Range(1, 20).Select(i => i.ToString()), userData.achievement.Select(a => a.Id));
        Assert.Equal(Kiwi.Instance.clientVersion, (float)userData.clientVersion);
    }

    [Fact]
    public void ReturningPlayerGetsProgressBack()
    {
        userData.coin = 1234;
        userData.ruby = 56;
        // This value is larger than a long can hold, so only the decimal-text round trip through
        // SaveData brings it back whole.
        userData.TotalCoin = new ScottGarland.BigInteger("123456789012345678901234567890");
        userData.skillList.Add(NewSkill(1, 7));
        userData.buildList.Add(new Build { ID = 9, level = 3 });
        userData.costumeList.Add(new Costume { ID = 4, isEquip = true });
        userData.fieldList.Add(new Field { ID = 2, isHere = true });
        // Index 2 is the seeded achievement with Id "3". After the reload it must keep isComplete
        // and still have kind Kind3.
        userData.achievement[2].isComplete = true;
        userData.statistics.TotalRebirth = 4;
        userData.Save();

        userData.LoadAll();

        Assert.Equal(1234L, (long)userData.coin);
        Assert.Equal(56, (int)userData.ruby);
        Assert.Equal("123456789012345678901234567890", userData.TotalCoin.ToString());
        // level follows skill 1's level, which is 7 here. mapNo comes from the field marked
        // isHere.
        Assert.Equal(7, (int)userData.level);
        Assert.Equal(3, userData.GetBuildLevel(9));
        Assert.Equal(4, userData.costumeList.Single(c => c.isEquip).ID);
        Assert.Equal(2, userData.mapNo);
        Assert.True(userData.achievement.Single(a => a.Id == "3").isComplete);
        Assert.Equal(KiwiCommon.ACHIEVEMENT_KIND.Kind3, userData.achievement[2].kind);
        Assert.Equal(4, userData.statistics.TotalRebirth);
    }

    [Fact]
    public void FieldsTheStoredSaveLacksKeepTheirResetValues()
    {
        userData.homeName = "home";
        userData.coin = 99;
        // Save with a string stores that JSON as it is. LoadAll then gives every field the JSON
        // lacks its reset value, so the coin and homeName set above are lost, TotalCoin is "0" and
        // the 20 achievements are seeded again.
        userData.Save("{\"ruby\":5}");

        userData.LoadAll();

        Assert.Equal(5, (int)userData.ruby);
        Assert.Equal(0L, (long)userData.coin);
        Assert.Equal(string.Empty, userData.homeName);
        Assert.Equal("0", userData.TotalCoin.ToString());
        Assert.Equal(20, userData.achievement.Count);
    }

    [Fact]
    public void SavingCountsLoginDays()
    {
        // A second Save right away leaves the count at 1. Moving LastSave back two days, 2 * 24 *
        // 60 * 60 = 172800 seconds, makes the next Save count again.
        userData.statistics.LoginCount = 0;
        userData.Save();
        Assert.Equal(1, userData.statistics.LoginCount);

        userData.Save();
        Assert.Equal(1, userData.statistics.LoginCount);

        userData.statistics.LastSave = Defines.GetTimeNow() - 2 * 24 * 60 * 60;
        userData.Save();
        Assert.Equal(2, userData.statistics.LoginCount);
    }

    [Fact]
    public void NothingIsWrittenWhileHackingOrFromAnEmptyString()
    {
        // Neither an empty string nor a Save while isHacking is set may change the stored save;
        // setting coin to 500 makes any write show.
        string stored = userData.GetSaveData();

        userData.Save(string.Empty);
        userData.isHacking = true;
        userData.coin = 500;
        userData.Save();

        Assert.Equal(stored, userData.GetSaveData());
    }

    [Fact]
    public void LoadAllFillsTheCatalogs()
    {
        // The checks run twice with a LoadAll between them, so a reload has to rebuild each
        // catalog rather than add to it. The counts stay at 44 albums, 9 store entries, fields 1
        // to 6 and builds 0 to 16.
        for (int load = 0; load < 2; load++)
        {
            Assert.Equal(44, userData.albumBaseList.Count);
            Assert.Equal(CSVData.GetCostumeCount(), userData.costumeBaseList.Count);
            Assert.Contains(userData.costumeBaseList, c => c.ID == 10);
            Assert.Equal(9, userData.storeBaseList.Count);
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, userData.fieldBaseList.Select(f => f.ID));
            Assert.Equal(Enumerable.Range(0, 17), userData.buildBaseList.Select(b => b.ID));
            userData.LoadAll();
        }
    }

    [Fact]
    public void CloudSaveResultShowsItsText()
    {
        // A save result carries a success flag and a text. Success stores the text in lastUpdate
        // and shows the complete message. Debug.Log writes each message as a line, hence the
        // NewLine.
        EventManager.Broadcast(KiwiAOS_GooglePlay.EVENT.SaveGameResult, true, "saved at noon");
        Assert.Equal("saved at noon", userData.lastUpdate);
        Assert.Equal(Defines.CSVFormat(Defines.CSV.Base_CloudSave_Complete) + Environment.NewLine, output.ToString());

        // Cleared so that the second check sees only the line of the Game Center failure, which
        // leaves lastUpdate unchanged.
        output.GetStringBuilder().Clear();
        EventManager.Broadcast(KiwiIOS_GameCenter.EVENT.SaveGameResult, false, "ignored");
        Assert.Equal("saved at noon", userData.lastUpdate);
        Assert.Equal(Defines.CSVFormat(Defines.CSV.Base_CloudSave_Fail) + Environment.NewLine, output.ToString());
    }

    [Fact]
    public void CloudLoadResultReplacesTheSave()
    {
        string stored = userData.GetSaveData();

        // A success with an empty string changes nothing and shows nothing. A failure shows the
        // fail text. A success with JSON stores that JSON as the save and loads SceneGame, and the
        // LoadScene call writes the last line.
        EventManager.Broadcast(KiwiIOS_GameCenter.EVENT.LoadGameResult, true, string.Empty, "empty");
        Assert.Equal(stored, userData.GetSaveData());
        Assert.Equal(string.Empty, output.ToString());

        EventManager.Broadcast(KiwiAOS_GooglePlay.EVENT.LoadGameResult, false, "{\"ruby\":1}", "failed");
        Assert.Equal(stored, userData.GetSaveData());
        Assert.Equal(Defines.CSVFormat(Defines.CSV.Base_CloudSave_Fail) + Environment.NewLine, output.ToString());

        output.GetStringBuilder().Clear();
        EventManager.Broadcast(KiwiAOS_GooglePlay.EVENT.LoadGameResult, true, "{\"ruby\":7}", "loaded");
        Assert.Equal("{\"ruby\":7}", userData.GetSaveData());
        Assert.Equal("LoadScene SceneGame" + Environment.NewLine, output.ToString());
    }

    [Fact]
    public void HeroStatsFollowSkillsBuildsAndCostume()
    {
        // With no skill the level is 1, and skill 1 at level 5 makes it 5. The coinPower and build
        // power values expected here come from the CSV data.
        Assert.Equal(1, (int)userData.level);

        userData.skillList.Add(NewSkill(1, 5));
        userData.buildList.Add(new Build { ID = 9, level = 3 });
        userData.buildList.Add(new Build { ID = 5, level = 2 });
        userData.buildList.Add(new Build { ID = 12, level = 7 });
        Assert.Equal(5, (int)userData.level);
        Assert.Equal(70, (int)userData.coinPower);
        Assert.Equal(20000, userData.GetBuildLevelForPower(5));
        Assert.Equal(1, userData.GetBuildLevelForPower(12));

        // bonus is checked after UpdateCostumeEquip runs: 2 with no costume, then 20 after it runs
        // again with costume 10 equipped.
        userData.UpdateCostumeEquip();
        Assert.Equal(2, (int)userData.bonus);
        userData.costumeList.Add(new Costume { ID = 10, isEquip = true });
        userData.UpdateCostumeEquip();
        Assert.Equal(20, (int)userData.bonus);
    }

    [Fact]
    public void RebirthTurnsSpendingIntoPoints()
    {
        // Skill 1 at half its cost gives 51; allies at half give 50; the poison ally's quarter
        // takes 25 off; the rebirth skill counts for nothing.
        userData.skillList.Add(NewSkill(1, 25));
        userData.skillList.Add(NewSkill(4, 5, Skill.KIND.REBIRTH));
        userData.allyList.Add(new Ally { ID = 1, level = 5 });
        userData.allyList.Add(new Ally { ID = 2, level = 5, isPoison = true });
        userData.coin = 100;
        userData.fieldList.Add(new Field { ID = 1 });
        // Rebirth must remove this stored RESUME_REWARD key.
        ObscuredPrefs.SetString(UserData.PREFS.RESUME_REWARD.ToString(), "reward");
        // Read before Rebirth, which empties the skill list.
        Assert.Equal(500, userData.GetSkill50Price());

        userData.Rebirth();

        // 76 is 51 + 50 - 25. rebirth and TotalRebirth each rise to 1, and coin, skills, allies
        // and fields are emptied.
        Assert.Equal(76, (int)userData.rebirthPoint);
        Assert.Equal(1, userData.rebirth);
        Assert.Equal(1, userData.statistics.TotalRebirth);
        Assert.False(ObscuredPrefs.HasKey(UserData.PREFS.RESUME_REWARD.ToString()));
        Assert.Equal(0L, (long)userData.coin);
        Assert.Empty(userData.skillList);
        Assert.Empty(userData.allyList);
        Assert.Empty(userData.fieldList);
    }

    [Fact]
    public void MapNameAndDressFollowTheCurrentFieldAndCostume()
    {
        // MapName is a format string. With no current field it gets 0, and with field 3 marked
        // isHere it gets 3.
        string mapName = Defines.CSVFormat(Defines.CSV.MapName);
        Assert.Equal(string.Format(mapName, 0), userData.GetMapName());
        // With no equipped costume the dress is character_hero. Otherwise it is the equipped
        // costume's sprite: ID 4 here, not the unequipped 6.
        Assert.Equal("character_hero", userData.GetDress());

        userData.fieldList.Add(new Field { ID = 2 });
        userData.fieldList.Add(new Field { ID = 3, isHere = true });
        userData.costumeList.Add(new Costume { ID = 6 });
        userData.costumeList.Add(new Costume { ID = 4, isEquip = true });
        Assert.Equal(string.Format(mapName, 3), userData.GetMapName());
        Assert.Equal(CSVData.GetCostumeData(4).spriteName, userData.GetDress());
    }

    [Fact]
    public void SoundSettingsAreKeptAndSetTheVolumes()
    {
        Assert.Equal(1, userData.isBGM);
        Assert.Equal(1, userData.isSFX);

        // Turning music off stores bgm = 0 and sets the music volume to 0 while SFX stays at 1.
        // SetVolumeMusic then cannot raise the music volume while music is off.
        userData.isBGM = 0;
        Assert.Equal(0, ObscuredPrefs.GetInt("bgm"));
        Assert.Equal(0f, SoundManager.volumeMusic);
        Assert.Equal(1f, SoundManager.volumeSFX);
        userData.SetVolumeMusic(0.5f);
        Assert.Equal(0f, SoundManager.volumeMusic);

        // Turning SFX off and then on stores 1 and restores volume 1, after which
        // SetVolumeSFX(0.5) takes effect.
        userData.isSFX = 0;
        userData.isSFX = 1;
        Assert.Equal(1, ObscuredPrefs.GetInt("sfx"));
        Assert.Equal(1f, SoundManager.volumeSFX);
        userData.SetVolumeSFX(0.5f);
        Assert.Equal(0.5f, SoundManager.volumeSFX);
    }
}
