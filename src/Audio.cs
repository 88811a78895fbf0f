/*
 * Serializable pair of a name and an AudioClip, editable in the inspector.
 */
using UnityEngine;

[System.Serializable]
public class Audio 
{
    public string name;
    public AudioClip clip;
}
