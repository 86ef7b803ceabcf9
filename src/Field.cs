/// <summary>
/// Saved state of one field: its ID and whether it is current.
/// </summary>
public class Field
{
    public int ID;
    public bool isHere;
}
