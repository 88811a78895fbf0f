/*
 * Hides the hurt UI, takes one life, restores the throw state and re-enables player movement.
 */
using UnityEngine;

public class HurtLink : MonoBehaviour
{

    public void DisableLink()
    {
        UIManager.instance.DisableHurt();
        LevelManager.instance.DecreaseLives(1);
        // Setting lastThrow one cooldown in the past lets the next throw fire immediately.
        FindObjectOfType<throwScript>().lastThrow = Time.time - FindObjectOfType<throwScript>().throwCooldown;
        FindObjectOfType<throwScript>().totalThrows = FindObjectOfType<throwScript>().copy_totalThrows;
        FindObjectOfType<playerScript>().Reset();
    }
}
