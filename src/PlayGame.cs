using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayGame : MonoBehaviour
{
    public void PressMe()
    {
        // Build index 5 is the last level; passing it returns to the Splash scene.
        if(LevelManager.instance.GetLevel() == 5 && LevelManager.instance.GetPass())
        {
            PlayerPrefs.SetInt("Life", 3);
            SceneManager.LoadScene("Splash");
        }
        
        else if(LevelManager.instance.GetPass())
        {
            PlayerPrefs.SetInt("Life", 3);
            // Scene names must follow "Level N" matching build index N for the next-level load to
            // work.
            SceneManager.LoadScene("Level " + (LevelManager.instance.GetLevel() + 1));
        }

        else 
            SceneManager.LoadScene("Level " + LevelManager.instance.GetLevel());
    }
}
