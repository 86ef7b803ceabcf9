/// <summary>
/// Saved level of one build, matched to its BuildBase row by ID.
/// </summary>
public class Build
{
    public int ID;
    public int level;
}
