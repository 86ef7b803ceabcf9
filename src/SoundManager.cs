/// <summary>
/// Keeps the volumes that the game's music and effects play at.
/// </summary>
public class SoundManager
{
    public static float volumeMusic = 1f;
    public static float volumeSFX = 1f;

    public static void SetVolumeMusic(float vol)
    {
        volumeMusic = vol;
    }

    public static void SetVolumeSFX(float vol)
    {
        volumeSFX = vol;
    }
}
