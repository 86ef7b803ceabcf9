/// <summary>
/// One entry of the saved album list, known only by its ID.
/// </summary>
public class Album
{
    public int ID;
}
