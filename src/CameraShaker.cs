/*
 * Static entry point that finds a playerScript in the scene and asks it to shake its camera.
 */
using UnityEngine;

public class CameraShaker : MonoBehaviour
{
    public static void Invoke()
    {
        FindObjectOfType<playerScript>().Shake();
    }
}
