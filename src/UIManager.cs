/*
 * Drives the in-level UI by toggling and animating children of the object tagged DestroyUI by
 * fixed child index, 6 through 10, so that child order must match. It also writes finish and
 * game-over progress to PlayerPrefs. Through throwScript and playerScript it starts the throw
 * timer and resets the player.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using JetBrains.Annotations;

public class UIManager : MonoBehaviour
{
    public static UIManager instance;

    void Awake()
    {
        instance = this;
    }

    public void SetStartTimer()
    {
        FindObjectOfType<throwScript>().StartTimer();
    }

    public void EnableHurt()
    {
        // The child is activated before its Animator is enabled and triggered, since an inactive
        // object's Animator does not run.
        GameObject.FindWithTag("DestroyUI").transform.GetChild(6).gameObject.SetActive(true);
        Animator anim = GameObject.FindWithTag("DestroyUI").transform.GetChild(6).gameObject.GetComponent<Animator>();
        anim.enabled = true;
        anim.SetTrigger("Hurt");
    }

    public void DisableHurt()
    {
        Animator anim = GameObject.FindWithTag("DestroyUI").transform.GetChild(6).gameObject.GetComponent<Animator>();
        anim.enabled = false;
        GameObject.FindWithTag("DestroyUI").transform.GetChild(6).gameObject.SetActive(false);
    }

    public void EnableFinish()
    {
        // Adds 5 to each weight and to the total: weights 2, 0, 1 with total 3 become 7, 5, 6 and
        // 8, so every channel passes FinishLink's positive check.
        PlayerPrefs.SetInt("Weight0", 5 + PlayerPrefs.GetInt("Weight0"));
        PlayerPrefs.SetInt("Weight1", 5 + PlayerPrefs.GetInt("Weight1"));
        PlayerPrefs.SetInt("Weight2", 5 + PlayerPrefs.GetInt("Weight2"));
        PlayerPrefs.SetInt("TotalSoundsPicked", 5 + PlayerPrefs.GetInt("TotalSoundsPicked"));
        PlayerPrefs.SetInt("Pass", 1);

        GameObject.FindWithTag("DestroyUI").transform.GetChild(7).gameObject.SetActive(true);
        Animator anim = GameObject.FindWithTag("DestroyUI").transform.GetChild(7).gameObject.GetComponent<Animator>();
        anim.SetTrigger("Finish");
        anim.SetTrigger("SFinish");
    }

    public void EnableGameOver()
    {
            FindObjectOfType<playerScript>().SetRespawn();
            FindObjectOfType<playerScript>().Reset();

        // At zero or fewer lives the player script is disabled, child 8 animates, Life is reset to
        // 3 and GameOver is set.
        if(LevelManager.instance.GetLives() <= 0)
        {
            FindObjectOfType<playerScript>().enabled = false;

            GameObject.FindWithTag("DestroyUI").transform.GetChild(8).gameObject.SetActive(true);
            Animator anim = GameObject.FindWithTag("DestroyUI").transform.GetChild(8).gameObject.GetComponent<Animator>();
            anim.SetTrigger("GameOver");
            PlayerPrefs.SetInt("Life", 3);
            PlayerPrefs.SetInt("GameOver", 1);
        }
    }

    public void EnableDoor()
    {
        GameObject.FindWithTag("DestroyUI").transform.GetChild(9).gameObject.SetActive(true);
    }

    public void EnableCoolIndicator()
    {
        GameObject.FindWithTag("DestroyUI").transform.GetChild(10).gameObject.SetActive(true);
        GameObject.FindWithTag("DestroyUI").transform.GetChild(10).gameObject.GetComponent<Animator>().SetTrigger("Cool");
    }
}
