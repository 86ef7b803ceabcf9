/// <summary>
/// Static data of one build, built by CSVData.GetBuildData from a Build.csv row whose columns 1 to
/// 9 follow the constructor's parameters after the ID.
/// </summary>
public class BuildBase
{
    /// <summary>
    /// Parsed from column 4 of the row by exact, case-sensitive name, so any other text throws.
    /// </summary>
    public enum PRICE_KIND
    {
        COIN,
        CONTRACT,
    }

    public int ID;
    public bool isOpen;
    public int price;
    public int priceAdd;
    public PRICE_KIND priceKind;
    public int maxLevel;
    public string spriteName;
    public string iconName;
    public string name;
    public string desc;

    public BuildBase(int ID, bool isOpen, int price, int priceAdd, PRICE_KIND priceKind, int maxLevel, string spriteName, string iconName, string name, string desc)
    {
        this.ID = ID;
        this.isOpen = isOpen;
        this.price = price;
        this.priceAdd = priceAdd;
        this.priceKind = priceKind;
        this.maxLevel = maxLevel;
        this.spriteName = spriteName;
        this.iconName = iconName;
        this.name = name;
        this.desc = desc;
    }
}
