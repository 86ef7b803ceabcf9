/// <summary>
/// Catalog entry of one costume, filled by CSVData.GetCostumeData.
/// </summary>
public class CostumeBase
{
    public int ID;
    public string spriteName;
}
