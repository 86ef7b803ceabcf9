/// <summary>
/// Catalog entry for one album: its ID, its isUnLockID value, two sprite names and a description,
/// each set by the constructor.
/// </summary>
public class AlbumBase
{
    public int albumID;
    public int isUnLockID;
    public string spriteName1;
    public string spriteName2;
    public string desc;

    public AlbumBase(int albumID, int isUnLockID, string spriteName1, string spriteName2, string desc)
    {
        this.albumID = albumID;
        this.isUnLockID = isUnLockID;
        this.spriteName1 = spriteName1;
        this.spriteName2 = spriteName2;
        this.desc = desc;
    }
}
