/*
 * Plays clips loaded by name from Resources/Sound on an AudioSource, chosen either by index among
 * this object's sources or passed in directly. Awake stores the instance in a static field so
 * other scripts can reach it.
 */
using UnityEngine;
using UnityEngine.Audio;

public class AudioManager : MonoBehaviour
{
    public static AudioManager instance;

    void Awake()
    {
        instance = this;
    }

    public void PlayAudioAtChannel(string clipName, int source)
    {
        // Copies the first four AudioSource components, so the object needs at least four sources
        // and source must be 0 to 3.
        AudioSource[] sound_channel = new AudioSource[4];
        for(int i = 0; i < 4; i++)
            sound_channel[i] = this.GetComponents<AudioSource>()[i];

        if(sound_channel[source].isPlaying)
            sound_channel[source].Stop();
        sound_channel[source].clip = Resources.Load<AudioClip>("Sound/" + clipName);
        sound_channel[source].Play();
    }

    public void PlayAudioAtIndividualChannel(string clipName, AudioSource channel)
    {
        if(channel.isPlaying)
            channel.Stop();
        channel.clip = Resources.Load<AudioClip>("Sound/" + clipName);
        channel.Play();
    }

}
