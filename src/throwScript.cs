/*
 * Throws projectiles along the camera's facing on throwKey, limited by a throw count and a
 * cooldown; StartTimer snapshots the count that HurtLink later restores.
 */
using UnityEngine;
using TMPro;

public class throwScript : MonoBehaviour
{
    public Transform cam;
    public Transform attackPoint;
    public GameObject objectToThrow;

    public int totalThrows;
    public float throwCooldown;

    public KeyCode throwKey = KeyCode.Mouse0;

    public float throwForce;
    public float throwUpwardForce;

    public float dTime = 2.5f;

    public float lastThrow;
    public int copy_totalThrows;

    public void StartTimer()
    {
        copy_totalThrows = totalThrows;
        lastThrow = Time.time;
    }

    void Update()
    {
        // With throwCooldown 2 and lastThrow 10, a press at time 11.5 is ignored and a press at 12
        // throws.
        if(Input.GetKeyDown(throwKey) && totalThrows > 0 && Time.time - lastThrow >= throwCooldown)
        {
            GameObject projectile = Instantiate(objectToThrow, attackPoint.position, cam.rotation);
            projectile.GetComponent<Rigidbody>().AddForce(cam.forward * throwForce + transform.up * throwUpwardForce, ForceMode.Impulse);
            totalThrows--;
            lastThrow = Time.time;
            UIManager.instance.EnableCoolIndicator();
        }
    }
}
