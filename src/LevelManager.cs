/*
 * Singleton that keeps level progress in PlayerPrefs: per-index sound weights, their running
 * total, lives, and pass and game-over flags. Awake clears the pass and game-over flags whenever a
 * scene containing it loads. Weights, totals and lives are not reset there, so they persist across
 * scenes. The level number is the active scene's build index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelManager : MonoBehaviour
{
    public static LevelManager instance;

    void Awake()
    {
        instance = this;
        PlayerPrefs.SetInt("Pass", 0);
        PlayerPrefs.SetInt("GameOver", 0);
    }

    public int GetLevel() => SceneManager.GetActiveScene().buildIndex;
    /// <summary>
    /// Stored ints are returned as float; a missing key reads as 0.
    /// </summary>
    public float GetSoundWeight(int i) => PlayerPrefs.GetInt("Weight" + i);
    public float GetTotalSounds() => PlayerPrefs.GetInt("TotalSoundsPicked");
    public float GetLives() => PlayerPrefs.GetInt("Life");
    public bool GetPass() => PlayerPrefs.GetInt("Pass") == 1;
    public bool GetGameOver() => PlayerPrefs.GetInt("GameOver") == 1;

    public void AddSound(float x)
    {
        // x is truncated to int, so AddSound(1.7f) adds one to Weight1 and one to
        // TotalSoundsPicked.
        PlayerPrefs.SetInt("Weight" + (int) x, PlayerPrefs.GetInt("Weight" + (int) x) + 1);
        PlayerPrefs.SetInt("TotalSoundsPicked", PlayerPrefs.GetInt("TotalSoundsPicked") + 1);
    }

    public void RemoveSound(float x)
    {
        PlayerPrefs.SetInt("Weight" + (int) x, PlayerPrefs.GetInt("Weight" + (int) x) - 1);
        PlayerPrefs.SetInt("TotalSoundsPicked", PlayerPrefs.GetInt("TotalSoundsPicked") - 1);
    }

    public void DecreaseLives(float x)
    {
        PlayerPrefs.SetInt("Life", PlayerPrefs.GetInt("Life") - (int) x);
    }
}
