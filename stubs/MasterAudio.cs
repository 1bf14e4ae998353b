// Stand-in for the MasterAudio plug-in: the master volume level and the event raised when it changes.
using System;

public static class MasterAudio
{
    private static float masterVolumeLevel = 1f;
    public static event Action<float> onMaterVolumeChanged;

    public static float MasterVolumeLevel
    {
        get => masterVolumeLevel;
        set
        {
            masterVolumeLevel = value;
            onMaterVolumeChanged?.Invoke(value);
        }
    }
}
