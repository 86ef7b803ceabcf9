/// <summary>
/// Saved play statistics; StartTime and LastSave hold Unix seconds.
/// </summary>
public class Statistics
{
    public double StartTime;
    public double LastSave;
    public int LoginCount;
    public int TotalRebirth;
}
