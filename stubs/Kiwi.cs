// Stand-in for the Kiwi platform SDK. Its Google Play and Game Center plugins are sign-in and
// cloud services: here they reach no server, and only their event keys, through which a plugin
// hands its results to EventManager, are kept.
using System.Globalization;
using System.Reflection;

public class Kiwi
{
    private static Kiwi instance = null;
    public static Kiwi Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new Kiwi();
            }
            return instance;
        }
    }

    // The running app's own version, as major.minor.
    public float clientVersion = float.Parse(Assembly.GetEntryAssembly().GetName().Version.ToString(2), CultureInfo.InvariantCulture);
}

public class KiwiCommon
{
    public enum ACHIEVEMENT_KIND
    {
        Kind1, Kind2, Kind3, Kind4, Kind5, Kind6, Kind7, Kind8, Kind9, Kind10,
        Kind11, Kind12, Kind13, Kind14, Kind15, Kind16, Kind17, Kind18, Kind19, Kind20,
    }
}

public class KiwiAOS_GooglePlay
{
    public enum EVENT
    {
        SaveGameResult,
        LoadGameResult,
    }
}

public class KiwiIOS_GameCenter
{
    public enum EVENT
    {
        SaveGameResult,
        LoadGameResult,
    }
}
