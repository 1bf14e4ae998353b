/*
 * Keeps the sibling AudioSource volume equal to the master volume level, on enable and whenever
 * the master volume changes.
 */
using UnityEngine;

public class AudioSourceVolume : MonoBehaviour
{
    private AudioSource audio;

    private void OnEnable()
    {
        MasterAudio.onMaterVolumeChanged += Set;
        Set(1f);
    }

    public void Set(float val)
    {
        audio = GetComponent<AudioSource>();
        // The argument is ignored and the level is always read from MasterAudio, so the 1f passed
        // in OnEnable only triggers a refresh.
        audio.volume = MasterAudio.MasterVolumeLevel;
    }

    private void OnDisable()
    {
        MasterAudio.onMaterVolumeChanged -= Set;
    }
}
