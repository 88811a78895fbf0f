using UnityEngine;
using TMPro;

public class throwScript : MonoBehaviour
{
    public Transform cam;
    public Transform attackPoint;
    public GameObject objectToThrow;

    /// <summary>
    /// Throws left in this attempt; HurtLink restores it from copy_totalThrows.
    /// </summary>
    public int totalThrows;
    public float throwCooldown;

    public KeyCode throwKey = KeyCode.Mouse0;

    public float throwForce;
    public float throwUpwardForce;

    public float dTime = 2.5f;
}
