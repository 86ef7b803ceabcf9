/// <summary>
/// Saved state of one costume: its ID and whether it is equipped.
/// </summary>
public class Costume
{
    public int ID;
    public bool isEquip;
}
