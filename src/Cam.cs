/*
 * Holds look sensitivities and an orientation transform; it defines no behaviour.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Audio;

public class Cam : MonoBehaviour
{
    public float sensX;
    public float sensY;
    public Transform ori;
}
