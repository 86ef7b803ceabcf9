/// <summary>
/// Catalog entry of one field, filled by CSVData.GetFieldData.
/// </summary>
public class FieldBase
{
    public int ID;
    public string spriteName;
}
