/*
 * Plays the victory clip on channels 0 to 2, each only when LevelManager reports a positive sound
 * weight for that index.
 */
using UnityEngine;

public class FinishLink : MonoBehaviour
{
    public void PlayAudio()
    {
        if (LevelManager.instance.GetSoundWeight(0) > 0)
            AudioManager.instance.PlayAudioAtChannel("victory", 0);
        if (LevelManager.instance.GetSoundWeight(1) > 0)
            AudioManager.instance.PlayAudioAtChannel("victory", 1);
        if (LevelManager.instance.GetSoundWeight(2) > 0)
            AudioManager.instance.PlayAudioAtChannel("victory", 2);
    }
}
