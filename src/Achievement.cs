/// <summary>
/// One achievement: its string ID, its kind and a completion flag, kept in a list in the save.
/// </summary>
public class Achievement
{
    public string Id;
    public KiwiCommon.ACHIEVEMENT_KIND kind;
    public bool isComplete;

    public Achievement(string id, KiwiCommon.ACHIEVEMENT_KIND kind, bool isComplete)
    {
        Id = id;
        this.kind = kind;
        this.isComplete = isComplete;
    }
}
