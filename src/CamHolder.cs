/*
 * Stores camera and player transform references only; it defines no behaviour.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class camHolder : MonoBehaviour
{
    public Transform camera;
    public Transform player;
}
