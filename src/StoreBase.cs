/// <summary>
/// One store entry, built by CSVData.GetPriceData from columns 2 to 7 of a Price.csv row, in
/// constructor order. KIND and PRICE_KIND are parsed from those cells by exact name.
/// </summary>
public class StoreBase
{
    public enum KIND
    {
        Coin,
        Skill1,
        Skill2,
        Skill3,
        Skin,
        Booster,
        Pass,
        Package,
        Subscription,
    }

    public enum PRICE_KIND
    {
        RUBY,
        CASH,
    }

    public int ID;
    public KIND kind;
    public int value;
    public PRICE_KIND priceKind;
    public int price;
    public string spriteName;

    public StoreBase(int ID, KIND kind, int value, PRICE_KIND priceKind, int price, string spriteName)
    {
        this.ID = ID;
        this.kind = kind;
        this.value = value;
        this.priceKind = priceKind;
        this.price = price;
        this.spriteName = spriteName;
    }
}
