using System;

public class Defines
{
    /// <summary>
    /// Keys of the game's text table, Resources/Text.csv.
    /// </summary>
    public enum CSV
    {
        Base_CloudSave_Complete,
        Base_CloudSave_Fail,
        MapName,
    }

    /// <summary>
    /// Now as Unix seconds.
    /// </summary>
    public static double GetTimeNow()
    {
        return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() / 1000.0;
    }

    /// <summary>
    /// A moment given in Unix seconds, as a local time.
    /// </summary>
    public static DateTime GetTimeNow(double time)
    {
        return DateTimeOffset.FromUnixTimeMilliseconds((long)(time * 1000)).LocalDateTime;
    }

    public static void Popup(NoticePopup.TYPE type, string text)
    {
        new NoticePopup().Open(type, text);
    }

    public static string CSVFormat(CSV key)
    {
        return CSVData.GetRows("Text", key.ToString())[0][1];
    }
}
