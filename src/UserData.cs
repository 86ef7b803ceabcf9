/*
 * Holds the player's whole game state in one lazily created shared instance, and moves it to and
 * from ObscuredPrefs as a JSON string stored under the USER_DATA key. LoadAll first builds the
 * fixed catalog lists with SetList, then Load clears the live state with ResetData and copies the
 * stored JSON in through a SaveData container. Save goes the other way: it updates the login
 * statistics, serializes, and writes through the string overload. Cloud save and load results
 * arrive as events subscribed once in Init, and a successful cloud load writes the received string
 * as the local save before switching scenes. The remaining members derive values from the lists,
 * such as tap power, the costume bonus and the points that Rebirth grants.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;


public class UserData
{

    /// <summary>
    /// Each member's ToString() text is used as an ObscuredPrefs key: USER_DATA holds the JSON save
    /// and RESUME_REWARD is deleted by Rebirth. Renaming a member changes its key, so the
    /// previously stored value would no longer be found.
    /// </summary>
    public enum PREFS
    {
        //게임데이터
        USER_DATA,
        RESUME_REWARD,
    }

    public string homeName;
    public string userID;
    /// <summary>
    /// Arbitrary-size coin total, built from the string "0" both here and in ResetData.
    /// </summary>
    public ScottGarland.BigInteger TotalCoin;
    public ObscuredInt ruby;
    /// <summary>
    /// Zeroed by ResetData and also by Rebirth, unlike ruby and contract, which a rebirth keeps.
    /// </summary>
    public ObscuredLong coin;
    public ObscuredInt contract;
    /// <summary>
    /// Rebirth overwrites this with GetRebirthPointNow rather than adding to it.
    /// </summary>
    public ObscuredInt rebirthPoint;
    /// <summary>
    /// Replaced on every Load with the running app's version after the saved values have been
    /// copied in.
    /// </summary>
    public ObscuredFloat clientVersion;
    public double serverTime;
    public bool isReview;
    public bool isNoAds;
    public bool isNoAds1;
    public bool isIntro;
    public bool isNotification;
    public int rebirth;
    /// <summary>
    /// Set only from the description of a successful cloud save; ResetData empties it.
    /// </summary>
    public string lastUpdate;
    /// <summary>
    /// While true, both Save overloads return without writing anything; only ResetData sets it back
    /// to false.
    /// </summary>
    public bool isHacking;

    public List<Skill> buffList;
    public List<Ally> allyList;
    public List<Skill> skillList;
    public List<Costume> costumeList;
    public List<Field> fieldList;
    public List<Build> buildList;
    public List<Album> albumList;
    /// <summary>
    /// Refilled with 20 default entries by ResetData; AddAchievement keeps the Ids unique.
    /// </summary>
    public List<Achievement> achievement;
    public Statistics statistics;

    /// <summary>
    /// Cached skillList entry with ID 1, filled lazily by level and coinPower. ResetData and
    /// Rebirth set it to null whenever they clear skillList, so it is looked up again from the new
    /// list.
    /// </summary>
    public Skill skill;
    /// <summary>
    /// -1 means no costume is equipped. UpdateCostumeEquip keeps it in step with costumeList, and
    /// bonus reads only this cached value.
    /// </summary>
    public int equipCostumeID;
    /// <summary>
    /// These catalog lists are cleared and rebuilt by SetList, and ResetData and Rebirth leave them
    /// alone.
    /// </summary>
    public List<CostumeBase> costumeBaseList;
    public List<StoreBase> storeBaseList;
    public List<FieldBase> fieldBaseList;
    public List<BuildBase> buildBaseList;
    public List<AlbumBase> albumBaseList;

    /// <summary>
    /// Only allocates empty containers and defaults. The cloud event listeners are wired by Init,
    /// which only Instance calls, so an object built directly with new has no cloud callbacks.
    /// isNotification gets its true default only here, because ResetData does not touch it.
    /// </summary>
    public UserData()
    {
        userID = string.Empty;
        TotalCoin = new ScottGarland.BigInteger("0");

        ruby = 0;
        coin = 0;
        contract = 0;
        rebirthPoint = 0;
        clientVersion = 0f;
        isNotification = true;
        lastUpdate = string.Empty;

        buffList = new List<Skill>();
        allyList = new List<Ally>();
        skillList = new List<Skill>();
        costumeList = new List<Costume>();
        fieldList = new List<Field>();
        buildList = new List<Build>();
        albumList = new List<Album>();

        achievement = new List<Achievement>();
        statistics = new Statistics();

        equipCostumeID = -1;

        costumeBaseList = new List<CostumeBase>();
        storeBaseList = new List<StoreBase>();
        fieldBaseList = new List<FieldBase>();
        buildBaseList = new List<BuildBase>();
        albumBaseList = new List<AlbumBase>();
    }

    private static UserData instance = null;
    /// <summary>
    /// Creates the object on first access and calls Init on it that one time, so the cloud
    /// listeners are registered once.
    /// </summary>
    public static UserData Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new UserData();
                instance.Init();
            }
            return instance;
        }
    }


    /// <summary>
    /// Returns 1 while skillList is empty, for example before Load or right after Rebirth.
    /// Otherwise it returns the level of the skill with ID 1, cached in skill.
    /// </summary>
    public ObscuredInt level
    {
        get
        {
            if (skillList.Count == 0)
            {
                return 1;
            }

            if (skill == null)
            {
                skill = skillList.Find(item => item.ID == 1);
            }
            return skill.level;
        }
    }

    /// <summary>
    /// Power of skill 1 plus build 9's contribution from GetBuildLevelForPower. For example, power
    /// 5 with build 9 at level 3 gives 5 + 3*20 = 65. While skillList is empty it returns 1 without
    /// adding build 9.
    /// </summary>
    public ObscuredInt coinPower
    {
        get
        {
            if (skillList.Count == 0)
            {
                return 1;
            }

            if (skill == null)
            {
                skill = skillList.Find(item => item.ID == 1);
            }

            return skill.power + UserData.Instance.GetBuildLevelForPower(9); // 전투 장비
        }
    }

    /// <summary>
    /// Maps the equipped costume ID to a value: costumes 4, 6, 8, 9 and 10 give 3, 5, 4, 7 and 20.
    /// Every other ID, including -1 for nothing equipped, gives 2.
    /// </summary>
    public ObscuredInt bonus
    {
        get
        {
            if (equipCostumeID == 4)
            {
                return 3;
            }
            else if (equipCostumeID == 6)
            {
                return 5;
            }
            else if (equipCostumeID == 8)
            {
                return 4;
            }
            else if (equipCostumeID == 9)
            {
                return 7;
            }
            else if (equipCostumeID == 10)
            {
                return 20; // 참치수면
            }

            return 2;
        }
    }

    /// <summary>
    /// Subscribes the same two handlers to the save and load result events of both platform
    /// sources, so either platform reports through one code path.
    /// </summary>
    private void Init()
    {
        //클라우드 저장
        EventManager.AddListener<bool, string>(KiwiAOS_GooglePlay.EVENT.SaveGameResult, SaveGameResult);
        EventManager.AddListener<bool, string>(KiwiIOS_GameCenter.EVENT.SaveGameResult, SaveGameResult);

        //클라우드 귀속
        EventManager.AddListener<bool, string, string>(KiwiAOS_GooglePlay.EVENT.LoadGameResult, LoadGameResult);
        EventManager.AddListener<bool, string, string>(KiwiIOS_GameCenter.EVENT.LoadGameResult, LoadGameResult);
    }

    //구글,애플 클라우드 저장
    void SaveGameResult(bool isSuccess, string description)
    {
        // On success the description is kept in lastUpdate before the confirm popup; on failure
        // only the failure popup shows and lastUpdate keeps its old value.
        if (isSuccess)
        {
            lastUpdate = description;
            Defines.Popup(NoticePopup.TYPE.Confirm, Defines.CSVFormat(Defines.CSV.Base_CloudSave_Complete));
        }
        else
        {
            Defines.Popup(NoticePopup.TYPE.Confirm, Defines.CSVFormat(Defines.CSV.Base_CloudSave_Fail));
        }
    }

    //구글,애플 클라우드 귀속
    void LoadGameResult(bool isSuccess, string data, string description)
    {
        if (isSuccess)
        {
            // A successful load that carries no data returns quietly, with no popup and no scene
            // change.
            if (string.IsNullOrEmpty(data))
            {
                return;
            }

            // Writes the received string directly into the USER_DATA pref through the string
            // overload. It replaces the local save without parsing it here, and it is not written
            // while isHacking is set.
            UserData.Instance.Save(data);
            SceneManager.Instance.Go(SceneManager.SceneName.SceneGame);
        }
        else
        {
            Defines.Popup(NoticePopup.TYPE.Confirm, Defines.CSVFormat(Defines.CSV.Base_CloudSave_Fail));
        }
    }


    /// <summary>
    /// Fills the catalog lists first, then the player state. SetList clears each list before
    /// filling it, so calling LoadAll again does not duplicate catalog entries.
    /// </summary>
    public void LoadAll()
    {
        SetList();
        Load();
    }

    /// <summary>
    /// Returns the raw JSON string stored under the USER_DATA key.
    /// </summary>
    public string GetSaveData()
    {
        return ObscuredPrefs.GetString(PREFS.USER_DATA.ToString());
    }

    public void Load()
    {
        string jsonDatas = GetSaveData();

        // The reset runs first, so counters and lists start empty and the 20 default achievements
        // exist before the saved values are copied over them.
        ResetData();

        // No stored string means a new player. StartTime is stamped, the fresh defaults are saved,
        // and the JSON just written is read back, so new and returning players take the same
        // deserialize step below.
        if (string.IsNullOrEmpty(jsonDatas))
        {
            //신규 유저 
            statistics.StartTime = Defines.GetTimeNow();

            Save();
            jsonDatas = GetSaveData();
        }

        // SaveData is the serialized shape of the state; CopyTo moves its values into this live
        // instance.
        JsonFx.Json.JsonReader.Deserialize<SaveData>(jsonDatas).CopyTo(this);

        //앱 버전 변경시에만 최신화
        UserData.Instance.clientVersion = Kiwi.Instance.clientVersion;
    }

    /// <summary>
    /// The isHacking check comes before the statistics update, so a blocked save leaves LastSave
    /// and LoginCount untouched.
    /// </summary>
    public void Save(bool isFileSave = true)
    {
        if (isHacking)
        {
            return;
        }

        //로그인 카운트
        if (UserData.Instance.statistics.LastSave != 0) //최초저장
        {
            // LastSave is 0 only before the first save, so the very first save skips login
            // counting and just stamps LastSave.
            double oldTime = UserData.Instance.statistics.LastSave;
            double newTime = Defines.GetTimeNow();
            // The count starts at 1 for an existing history. For example, a save one day after the
            // last one lifts it from 1 to 2, and a further save on that same day leaves it at 2.
            if (UserData.Instance.statistics.LoginCount == 0)
            {
                UserData.Instance.statistics.LoginCount = 1;
            }
            // The "yyyyMMd" day key is the local date, so a save on another date than the last
            // save counts one more login.
            if (Defines.GetTimeNow(oldTime).ToString("yyyyMMd") != Defines.GetTimeNow(newTime).ToString("yyyyMMd"))
            {
                UserData.Instance.statistics.LoginCount += 1;
            }
        }
        // Stamped after the comparison, so the next Save compares its date against this one.
        UserData.Instance.statistics.LastSave = Defines.GetTimeNow();

        // The live object is copied into a SaveData container and serialized with JsonFx; the
        // string overload does the actual write.
        SaveData container = new SaveData();
        container.CopyFrom(this);

        Save(JsonFx.Json.JsonWriter.Serialize(container), isFileSave);
    }

    /// <summary>
    /// Shared by the object save above and the cloud load. An empty or null string is ignored, so
    /// an existing save is not overwritten with nothing.
    /// </summary>
    public void Save(string data, bool isFileSave = true)
    {
        if (string.IsNullOrEmpty(data))
        {
            return;
        }

        if (isHacking)
        {
            return;
        }

        // SetString updates the stored value. ObscuredPrefs.Save, which flushes the prefs to
        // storage immediately, is called only when isFileSave is true.
        ObscuredPrefs.SetString(PREFS.USER_DATA.ToString(), data);

        if (isFileSave)
        {
            ObscuredPrefs.Save();
        }
    }

    /// <summary>
    /// Puts the player state back to a new-game baseline. clientVersion, isNotification, userID,
    /// equipCostumeID and the catalog lists are not touched, and statistics is replaced with a new
    /// object instead of being cleared.
    /// </summary>
    private void ResetData()
    {
        ruby = 0;
        coin = 0;
        contract = 0;
        rebirthPoint = 0;
        rebirth = 0;
        skill = null;
        isIntro = false;
        isNoAds = false;
        isNoAds1 = false;
        isHacking = false;
        lastUpdate = string.Empty;
        homeName = string.Empty;
        TotalCoin = new ScottGarland.BigInteger("0");

        achievement.Clear();

        fieldList.Clear();
        buildList.Clear();
        costumeList.Clear();
        buffList.Clear();
        allyList.Clear();
        skillList.Clear();
        albumList.Clear();

        statistics = new Statistics();

        // Re-seeds the 20 default achievements after the list was emptied above.
        AddAchievement();
    }


    /// <summary>
    /// Seeds Ids "1" to "20", pairing Id i+1 with ACHIEVEMENT_KIND value i; for example, i = 0
    /// gives Id "1" with kind 0. Each entry goes through the public overload, so an Id that is
    /// already present keeps its existing entry.
    /// </summary>
    private void AddAchievement()
    {
        for (int i = 0; i < 20; i++)
        {
            UserData.Instance.AddAchievement(new Achievement((i + 1).ToString(), (KiwiCommon.ACHIEVEMENT_KIND)i, isComplete: false));
        }
    }

    /// <summary>
    /// Adds the entry only if no entry has the same Id. A duplicate is ignored, and the existing
    /// entry keeps its completion state.
    /// </summary>
    public void AddAchievement(Achievement data)
    {
        Achievement exist = achievement.Find(item => item.Id == data.Id);
        if (exist == null)
            achievement.Add(data);
    }

    /// <summary>
    /// Keeps ruby, contract, builds, costumes, albums and achievements. Clears coin, fields, buffs,
    /// allies and skills, bumps both rebirth counters, and replaces rebirthPoint.
    /// </summary>
    public void Rebirth()
    {
        coin = 0;

        skill = null;

        rebirth++;
        statistics.TotalRebirth++;

        // The key is removed rather than set, so its next read finds no stored value.
        ObscuredPrefs.DeleteKey(PREFS.RESUME_REWARD.ToString());

        // This has to run before the lists are cleared below, because GetRebirthPointNow reads the
        // skillList and allyList levels, which are gone afterwards.
        rebirthPoint = GetRebirthPointNow();
        fieldList.Clear();
        buffList.Clear();
        allyList.Clear();
        skillList.Clear();
    }

    /// <summary>
    /// Sums skill 1's levelCost for levels 0 through 50 inclusive, which is 51 entries.
    /// </summary>
    public int GetSkill50Price()
    {
        int result = 0;

        Skill skill = UserData.Instance.skillList.Find(item => item.ID == 1);
        for (int i = 0; i <= 50; i++)
        {
            result += skill.GetData(i).levelCost;
        }

        return result;
    }

    /// <summary>
    /// For each skill that is not of kind REBIRTH, sums levelCost from level 0 up to and including
    /// the level count that BalanceManager gives. The list index is cast to Skill_Key, so skillList
    /// order has to follow that enum.
    /// </summary>
    public int GetMaxSkillAllPrice()
    {
        int result = 0;
        int lastSkillLevel = 0;
        for (int i = 0; i < instance.skillList.Count; i++)
        {
            if (instance.skillList[i].kind == Skill.KIND.REBIRTH)
            {
                continue;
            }
            lastSkillLevel = BalanceManager.GetSkillLevelCount((BalanceManager.Skill_Key)i);
            for (int a = 0; a <= lastSkillLevel; a++)
            {
                result += instance.skillList[i].GetData(a).levelCost;
            }
        }
        return result;
    }

    /// <summary>
    /// Same sum as the max version, but it stops at each skill's current level; for example, level
    /// 2 adds the levelCost of data 0, 1 and 2. Skills at level 0 or below and REBIRTH skills add
    /// nothing.
    /// </summary>
    public int GetCurrentSkillAllPrice()
    {
        int result = 0;
        int currentLevel = 0;
        for (int i = 0; i < instance.skillList.Count; i++)
        {
            if (instance.skillList[i].kind == Skill.KIND.REBIRTH)
            {
                continue;
            }

            if (instance.skillList[i].level <= 0)
            {
                continue;
            }

            currentLevel = instance.skillList[i].level;
            for (int a = 0; a <= currentLevel; a++)
            {
                result += instance.skillList[i].GetData(a).levelCost;
            }
        }
        return result;
    }

    /// <summary>
    /// Max cost over all allies, with the list position cast to Ally_Key as in the skill version.
    /// Unlike skills, allies have no kind filter.
    /// </summary>
    public int GetMaxAllyAllPrice()
    {
        int result = 0;
        int lastAllyLevel = 0;
        for (int i = 0; i < instance.allyList.Count; i++)
        {
            lastAllyLevel = BalanceManager.GetAllyLevelCount((BalanceManager.Ally_Key)i);
            for (int a = 0; a <= lastAllyLevel; a++)
            {
                result += instance.allyList[i].GetData(a).levelCost;
            }
        }
        return result;
    }

    /// <summary>
    /// Sums costs up to each ally's current level, skipping allies at level 0 or below.
    /// </summary>
    public int GetCurrentAllyAllPrice()
    {
        int result = 0;
        int currentLevel = 0;
        for (int i = 0; i < instance.allyList.Count; i++)
        {
            if (instance.allyList[i].level <= 0)
            {
                continue;
            }
            currentLevel = instance.allyList[i].level;

            for (int a = 0; a <= currentLevel; a++)
            {
                result += instance.allyList[i].GetData(a).levelCost;
            }
        }
        return result;
    }

    /// <summary>
    /// Like GetCurrentAllyAllPrice but limited to allies with isPoison set, so its result is part
    /// of that larger sum.
    /// </summary>
    public int GetCurrentAllyPoisonPrice()
    {
        int result = 0;
        int currentLevel = 0;
        for (int i = 0; i < instance.allyList.Count; i++)
        {
            if (instance.allyList[i].level <= 0)
            {
                continue;
            }

            if (instance.allyList[i].isPoison == false)
            {
                continue;
            }

            currentLevel = instance.allyList[i].level;
            for (int a = 0; a <= currentLevel; a++)
            {
                result += instance.allyList[i].GetData(a).levelCost;
            }
        }
        return result;
    }

    /// <summary>
    /// Result is skillPoint + allyPoint - allyPoisonPoint, with the poison share capped so the
    /// total never goes below zero. Example: skills at half of max cost give Lerp(1,100,0.5)=50.5,
    /// ceiled to 51; allies at 25% give 25; poison allies at 10% give 10; total 51+25-10 = 66.
    /// </summary>
    public int GetRebirthPointNow()
    {
        int maxSkillAllPrice = GetMaxSkillAllPrice();
        int currentSkillAllPrice = GetCurrentSkillAllPrice();
        // The ratio is current cost over max cost. Mathf.Lerp clamps its t argument to the 0 to 1
        // range, so each point value below stays within its Lerp bounds.
        float skillPointPercent = (float)currentSkillAllPrice / maxSkillAllPrice;

        int maxAllyAllPrice = GetMaxAllyAllPrice();
        int currentAllyAllPrice = GetCurrentAllyAllPrice();
        int currentAllyAllPoisonPrice = GetCurrentAllyPoisonPrice();
        float allyPointPercent = (float)currentAllyAllPrice / maxAllyAllPrice;
        float allyPoisonPointPercent = (float)currentAllyAllPoisonPrice / maxAllyAllPrice;

        // 스킬 포인트 계산
        int skillPoint = Mathf.CeilToInt(Mathf.Lerp(1, 100, skillPointPercent));

        // 게스트 포인트 계산
        int allyPoint = Mathf.CeilToInt(Mathf.Lerp(0, 100, allyPointPercent));
        // The poison share is divided by the same ally maximum as allyPoint, so both are on one 0
        // to 100 scale and can be subtracted.
        int allyPoisonPoint = Mathf.CeilToInt(Mathf.Lerp(0, 100, allyPoisonPointPercent));

        //allyPoint + skillPoint값이 allyPoisonPoint보다 낮으면 allyPoisonPoint값을 그 합으로 변경
        if (allyPoint + skillPoint < allyPoisonPoint)
            allyPoisonPoint = allyPoint + skillPoint;

        // 총 포인트 계산
        return skillPoint + allyPoint - allyPoisonPoint;
    }

    /// <summary>
    /// Fills the localized MapName format with mapNo, which is 0 when no field is marked isHere.
    /// </summary>
    public string GetMapName()
    {
        return string.Format(Defines.CSVFormat(Defines.CSV.MapName), mapNo);
    }

    /// <summary>
    /// Finds the equipped costume in costumeList, not through equipCostumeID, then returns the
    /// sprite of the costumeBaseList entry with the same ID. With nothing equipped it returns the
    /// default hero sprite.
    /// </summary>
    public string GetDress()
    {
        Costume myCostume = costumeList.Find(item => item.isEquip == true);

        if (myCostume == null)
        {
            return "character_hero";
        }

        CostumeBase costumeBase = costumeBaseList.Find(item => item.ID == myCostume.ID);
        return costumeBase.spriteName;
    }

    /// <summary>
    /// The ID of the first field flagged isHere, or 0 when none is flagged, for example right after
    /// Rebirth clears fieldList.
    /// </summary>
    public int mapNo
    {
        get
        {
            Field myField = fieldList.Find(item => item.isHere == true);
            if (myField == null) { return 0; }

            return myField.ID;
        }
    }

    ////////////////////////////////////////////////////////////////////////

    public int isBGM
    {
        get
        {
            // The first read stores the default 1, so from then on the key always exists.
            if (ObscuredPrefs.HasKey("bgm") == false)
            {
                ObscuredPrefs.SetInt("bgm", 1);
            }
            return ObscuredPrefs.GetInt("bgm");
        }
        set
        {
            // Passes the new value as vol, and SetVolumeMusic multiplies it by the just-stored
            // isBGM. A value of 1 gives 1*1 = 1, and 0 gives 0.
            ObscuredPrefs.SetInt("bgm", value);
            SetVolumeMusic(value);
        }
    }

    /// <summary>
    /// The final volume is the on/off flag times vol, so any vol is muted while isBGM is 0.
    /// </summary>
    public void SetVolumeMusic(float vol)
    {
        SoundManager.SetVolumeMusic(isBGM * vol);
    }

    public int isSFX
    {
        get
        {
            // Same default of 1 as the music setting, stored under its own key.
            if (ObscuredPrefs.HasKey("sfx") == false)
            {
                ObscuredPrefs.SetInt("sfx", 1);
            }
            return ObscuredPrefs.GetInt("sfx");
        }
        set
        {
            ObscuredPrefs.SetInt("sfx", value);
            SetVolumeSFX(value);
        }
    }

    public void SetVolumeSFX(float vol)
    {
        // The final effects volume is the on/off flag times vol, so it is muted while isSFX is 0.
        SoundManager.SetVolumeSFX(isSFX * vol);
    }

    /////////////////////////////////////////////////////////////////////////

    public void UpdateCostumeEquip()
    {
        // Call this after equip flags in costumeList change, because bonus reads only the cached
        // equipCostumeID. With nothing equipped the ID falls back to -1.
        Costume costume = costumeList.Find(item => item.isEquip == true);
        if (costume == null)
        {
            equipCostumeID = -1;
            return;
        }
        equipCostumeID = costume.ID;
    }

    /// <summary>
    /// Returns 0 for a build that is not in buildList.
    /// </summary>
    public int GetBuildLevel(int ID)
    {
        Build build = buildList.Find(item => item.ID == ID);
        if (build == null)
        {
            return 0;
        }
        return build.level;
    }

    /// <summary>
    /// Scales a build's level by a per-ID factor: IDs 1, 4 and 11 use the level as is, ID 2 triples
    /// it, ID 5 multiplies it by 10000, and IDs 3 and 6 to 10 multiply it by 20. For example, build
    /// 5 at level 2 gives 20000. A missing build with a listed ID gives 0, and any other ID returns
    /// 1 whatever its level.
    /// </summary>
    public int GetBuildLevelForPower(int ID)
    {

        switch (ID)
        {
            // 벌 만들기 타입
            case 1: // 골드 채굴기
                return GetBuildLevel(ID);
            case 2: // 자동 반사로봇
                return GetBuildLevel(ID) * 3;
            case 3: // 인공지능 복제 로봇
                return GetBuildLevel(ID) * 20;
            case 4: // 자동 탭 장비
                return GetBuildLevel(ID);
            case 5: // 시간 왜곡 장치
                return GetBuildLevel(ID) * 10000;
            case 6: // 스페이스 광산
                return GetBuildLevel(ID) * 20;
            case 7:
                return GetBuildLevel(ID) * 20; // 최강 트레이너 기계
            case 8:
                return GetBuildLevel(ID) * 20;
            case 9:
                return GetBuildLevel(ID) * 20;
            case 10: // 떡상 주식사
                return GetBuildLevel(ID) * 20;
            case 11: // 산성비 
                return GetBuildLevel(ID);
            default: // 기본 장비는 일단 여기서 처리
                return 1;
        }
    }

    /// <summary>
    /// Rebuilds every catalog list from scratch, clearing each one before adding, so repeated calls
    /// do not duplicate entries. Albums and four store items are fixed here; costumes, the other
    /// store tiers, fields and builds come from CSVData.
    /// </summary>
    public void SetList()
    {
        albumBaseList.Clear();
        // Album IDs run from 1 to 44. The isUnLockID values fall in separate ranges: 0 to 4, 101
        // to 107, 201 to 215, 300 to 315, and 410.
        albumBaseList.Add(new AlbumBase(albumID: 1, isUnLockID: 0, spriteName1: "album_boss01", spriteName2: string.Empty, desc: "AlbumNews_Title1"));
        albumBaseList.Add(new AlbumBase(albumID: 2, isUnLockID: 1, spriteName1: "album_boss02", spriteName2: string.Empty, desc: "AlbumNews_Title2"));
        albumBaseList.Add(new AlbumBase(albumID: 3, isUnLockID: 2, spriteName1: "album_boss03", spriteName2: string.Empty, desc: "AlbumNews_Title3"));
        albumBaseList.Add(new AlbumBase(albumID: 4, isUnLockID: 3, spriteName1: "album_boss04", spriteName2: string.Empty, desc: "AlbumNews_Title4"));
        albumBaseList.Add(new AlbumBase(albumID: 5, isUnLockID: 4, spriteName1: "album_boss05", spriteName2: string.Empty, desc: "AlbumNews_Title5"));
        albumBaseList.Add(new AlbumBase(albumID: 6, isUnLockID: 300, spriteName1: "album_building", spriteName2: "img_building001", desc: "AlbumNews_Title6"));
        albumBaseList.Add(new AlbumBase(albumID: 7, isUnLockID: 301, spriteName1: "album_building", spriteName2: "img_building002", desc: "AlbumNews_Title7"));
        albumBaseList.Add(new AlbumBase(albumID: 8, isUnLockID: 302, spriteName1: "album_building", spriteName2: "img_building003", desc: "AlbumNews_Title8"));
        albumBaseList.Add(new AlbumBase(albumID: 9, isUnLockID: 303, spriteName1: "album_building", spriteName2: "img_building004", desc: "AlbumNews_Title9"));
        albumBaseList.Add(new AlbumBase(albumID: 10, isUnLockID: 304, spriteName1: "album_building", spriteName2: "img_building005", desc: "AlbumNews_Title10"));
        albumBaseList.Add(new AlbumBase(albumID: 11, isUnLockID: 305, spriteName1: "album_building", spriteName2: "img_building006", desc: "AlbumNews_Title11"));
        albumBaseList.Add(new AlbumBase(albumID: 12, isUnLockID: 306, spriteName1: "album_building", spriteName2: "img_building007", desc: "AlbumNews_Title12"));
        albumBaseList.Add(new AlbumBase(albumID: 13, isUnLockID: 307, spriteName1: "album_building", spriteName2: "img_building008", desc: "AlbumNews_Title13"));
        albumBaseList.Add(new AlbumBase(albumID: 14, isUnLockID: 308, spriteName1: "album_building", spriteName2: "img_building009", desc: "AlbumNews_Title14"));
        albumBaseList.Add(new AlbumBase(albumID: 15, isUnLockID: 309, spriteName1: "album_building", spriteName2: "img_building010", desc: "AlbumNews_Title15"));
        albumBaseList.Add(new AlbumBase(albumID: 16, isUnLockID: 101, spriteName1: "album_cat5", spriteName2: string.Empty, desc: "AlbumNews_Title16"));
        albumBaseList.Add(new AlbumBase(albumID: 17, isUnLockID: 102, spriteName1: "album_rich", spriteName2: string.Empty, desc: "AlbumNews_Title17"));
        albumBaseList.Add(new AlbumBase(albumID: 18, isUnLockID: 103, spriteName1: "album_thief", spriteName2: string.Empty, desc: "AlbumNews_Title18"));
        albumBaseList.Add(new AlbumBase(albumID: 19, isUnLockID: 104, spriteName1: "album_cat10", spriteName2: string.Empty, desc: "AlbumNews_Title19"));
        albumBaseList.Add(new AlbumBase(albumID: 20, isUnLockID: 105, spriteName1: "album_combo", spriteName2: "100", desc: "AlbumNews_Title20"));
        albumBaseList.Add(new AlbumBase(albumID: 21, isUnLockID: 106, spriteName1: "album_combo", spriteName2: "500", desc: "AlbumNews_Title21"));
        albumBaseList.Add(new AlbumBase(albumID: 22, isUnLockID: 107, spriteName1: "album_combo", spriteName2: "1000", desc: "AlbumNews_Title22"));
        albumBaseList.Add(new AlbumBase(albumID: 23, isUnLockID: 201, spriteName1: "album_spaceship", spriteName2: "character_staff_001", desc: "AlbumNews_Title23"));
        albumBaseList.Add(new AlbumBase(albumID: 24, isUnLockID: 202, spriteName1: "album_spaceship", spriteName2: "character_staff_002", desc: "AlbumNews_Title24"));
        albumBaseList.Add(new AlbumBase(albumID: 25, isUnLockID: 203, spriteName1: "album_spaceship", spriteName2: "character_staff_003", desc: "AlbumNews_Title25"));
        albumBaseList.Add(new AlbumBase(albumID: 26, isUnLockID: 204, spriteName1: "album_spaceship", spriteName2: "character_staff_004", desc: "AlbumNews_Title26"));
        albumBaseList.Add(new AlbumBase(albumID: 27, isUnLockID: 205, spriteName1: "album_spaceship", spriteName2: "character_staff_005", desc: "AlbumNews_Title27"));
        albumBaseList.Add(new AlbumBase(albumID: 28, isUnLockID: 206, spriteName1: "album_spaceship", spriteName2: "character_staff_006", desc: "AlbumNews_Title28"));
        albumBaseList.Add(new AlbumBase(albumID: 29, isUnLockID: 207, spriteName1: "album_spaceship", spriteName2: "character_staff_007", desc: "AlbumNews_Title29"));
        albumBaseList.Add(new AlbumBase(albumID: 30, isUnLockID: 208, spriteName1: "album_spaceship", spriteName2: "character_staff_008", desc: "AlbumNews_Title30"));
        albumBaseList.Add(new AlbumBase(albumID: 31, isUnLockID: 209, spriteName1: "album_spaceship", spriteName2: "character_staff_009", desc: "AlbumNews_Title31"));
        albumBaseList.Add(new AlbumBase(albumID: 32, isUnLockID: 210, spriteName1: "album_spaceship", spriteName2: "character_staff_010", desc: "AlbumNews_Title32"));
        albumBaseList.Add(new AlbumBase(albumID: 33, isUnLockID: 211, spriteName1: "album_spaceship", spriteName2: "character_boss_001", desc: "AlbumNews_Title33"));
        albumBaseList.Add(new AlbumBase(albumID: 34, isUnLockID: 212, spriteName1: "album_spaceship", spriteName2: "character_boss_002", desc: "AlbumNews_Title34"));
        albumBaseList.Add(new AlbumBase(albumID: 35, isUnLockID: 213, spriteName1: "album_spaceship", spriteName2: "character_boss_003", desc: "AlbumNews_Title35"));
        albumBaseList.Add(new AlbumBase(albumID: 36, isUnLockID: 214, spriteName1: "album_spaceship", spriteName2: "character_boss_004", desc: "AlbumNews_Title36"));
        albumBaseList.Add(new AlbumBase(albumID: 37, isUnLockID: 215, spriteName1: "album_spaceship", spriteName2: "character_boss_005", desc: "AlbumNews_Title37"));
        albumBaseList.Add(new AlbumBase(albumID: 38, isUnLockID: 310, spriteName1: "album_buildingsky", spriteName2: "img_building011", desc: "AlbumNews_Title38"));
        albumBaseList.Add(new AlbumBase(albumID: 39, isUnLockID: 311, spriteName1: "album_building", spriteName2: "img_building012", desc: "AlbumNews_Title39"));
        albumBaseList.Add(new AlbumBase(albumID: 40, isUnLockID: 312, spriteName1: "album_building", spriteName2: "img_building013", desc: "AlbumNews_Title40"));
        albumBaseList.Add(new AlbumBase(albumID: 41, isUnLockID: 313, spriteName1: "album_building", spriteName2: "img_building014", desc: "AlbumNews_Title41"));
        albumBaseList.Add(new AlbumBase(albumID: 42, isUnLockID: 314, spriteName1: "album_building", spriteName2: "img_building015", desc: "AlbumNews_Title42"));
        albumBaseList.Add(new AlbumBase(albumID: 43, isUnLockID: 315, spriteName1: "album_building", spriteName2: "img_building016", desc: "AlbumNews_Title43"));
        albumBaseList.Add(new AlbumBase(albumID: 44, isUnLockID: 410, spriteName1: "album_king", spriteName2: string.Empty, desc: "AlbumNews_Title44"));

        // 코스튬.CSV
        costumeBaseList.Clear();
        // Costume IDs are read from 1 up to and including GetCostumeCount().
        for (int i = 1; i <= CSVData.GetCostumeCount(); i++)
            costumeBaseList.Add(CSVData.GetCostumeData(i));

        storeBaseList.Clear();
        // Four ruby-priced items with fixed IDs 10 to 13 come first, followed by five tiers read
        // from the Store CSV.
        storeBaseList.Add(new StoreBase(10, StoreBase.KIND.Coin, 0, StoreBase.PRICE_KIND.RUBY, 100, "pic_shop_coin"));                                       //루비 100개 -> 코인
        storeBaseList.Add(new StoreBase(11, StoreBase.KIND.Skill1, 300, StoreBase.PRICE_KIND.RUBY, 30, "pic_skill_auto"));                                   //자동
        storeBaseList.Add(new StoreBase(12, StoreBase.KIND.Skill2, 0, StoreBase.PRICE_KIND.RUBY, 30, "pic_shop_reset"));                                     //타이머 리셋
        storeBaseList.Add(new StoreBase(13, StoreBase.KIND.Skill3, 10800, StoreBase.PRICE_KIND.RUBY, 30, "pic_skill_thiefstop"));                            //도둑잡이 멈춤
        storeBaseList.Add(CSVData.GetPriceData(CSVData.KEY.Store, CSVData.STORE_KEY.Tier1));                                                                  //스킨
        storeBaseList.Add(CSVData.GetPriceData(CSVData.KEY.Store, CSVData.STORE_KEY.Tier2));                                                                  //증폭기/렌덤뽑기
        storeBaseList.Add(CSVData.GetPriceData(CSVData.KEY.Store, CSVData.STORE_KEY.Tier3));                                                                  //패스
        storeBaseList.Add(CSVData.GetPriceData(CSVData.KEY.Store, CSVData.STORE_KEY.Tier4));                                                                  //스귀
        storeBaseList.Add(CSVData.GetPriceData(CSVData.KEY.Store, CSVData.STORE_KEY.Tier5));                                                                  //구독쿠폰

        fieldBaseList.Clear();
        // Loads field IDs 1 to 6, because the bound 7 is exclusive.
        for (int i = 1; i < 7; i++)
            fieldBaseList.Add(CSVData.GetFieldData(i));

        buildBaseList.Clear();
        // A fixed build 0 sits at index 0, followed by builds 1 to 16 from the CSV, giving 17
        // entries. Position i in the list therefore holds the data requested for ID i.
        buildBaseList.Add(new BuildBase(0, true, 0, 0, BuildBase.PRICE_KIND.CONTRACT, 1, string.Empty, string.Empty, "Name_Build0_Detail", "Name_Build0_Detail"));
        for (int i = 1; i <= 16; i++)
            buildBaseList.Add(CSVData.GetBuildData(i));
    }
}
