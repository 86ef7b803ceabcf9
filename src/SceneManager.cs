/// <summary>
/// A singleton created on first use. Go loads the Unity scene named by the enum value's text, so
/// SceneGame loads "SceneGame".
/// </summary>
public class SceneManager
{
    public enum SceneName
    {
        SceneGame,
    }

    private static SceneManager instance = null;
    public static SceneManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new SceneManager();
            }
            return instance;
        }
    }

    public void Go(SceneName sceneName)
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(sceneName.ToString());
    }
}
