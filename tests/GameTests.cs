/*
 * Drives game scenarios through the same command lines as the console start, then checks prefs, UI
 * children, animator triggers, audio channels and projectiles. xUnit builds a new instance for
 * each test, so the constructor clears prefs and reopens Level 1 before every test. Run calls
 * Program.Run directly, so a failing command throws into the test instead of being printed.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One class, so the tests run one at a time: the stand-in keeps static state.
public class GameTests
{
    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        Program.Open("Level 1");
    }

    static void Run(params string[] lines)
    {
        foreach (var line in lines)
            Program.Run(line);
    }

    static playerScript Player => Object.FindObjectOfType<playerScript>();
    static throwScript Thrower => Object.FindObjectOfType<throwScript>();
    static string Scene => SceneManager.GetActiveScene().name;
    /// <summary>
    /// Children keep Layout's creation order, so UI(6) is the hurt screen; the UI object must be
    /// active for FindWithTag to find it.
    /// </summary>
    static GameObject UI(int i) => GameObject.FindWithTag("DestroyUI").transform.GetChild(i).gameObject;
    /// <summary>
    /// The stub's trigger list is never cleared, so this holds every trigger set since the scene
    /// was laid out.
    /// </summary>
    static string Triggers(GameObject g) => string.Join(",", g.GetComponent<Animator>().triggers);

    [Fact]
    public void Hurt()
    {
        Run("UIManager.SetStartTimer");
        Thrower.totalThrows = 0;
        Player.canMove = false;
        Run("UIManager.EnableHurt", "HurtLink.DisableLink");
        Assert.False(UI(6).activeSelf);
        // Prefs were cleared, so Life began at 0; -1 means one life was taken.
        Assert.Equal(-1, PlayerPrefs.GetInt("Life"));
        Assert.True(Player.canMove);
        Run("Mouse0");
        Assert.Equal(2, Thrower.totalThrows);
        Run("UIManager.EnableHurt");
        Assert.True(UI(6).activeSelf);
        // The first EnableHurt's trigger is still in the list, hence two.
        Assert.Equal("Hurt,Hurt", Triggers(UI(6)));
    }

    [Fact]
    public void Finish()
    {
        PlayerPrefs.SetInt("Weight1", -5);
        Run("UIManager.EnableFinish");
        Assert.Equal(new[] { 5, 0, 5, 5 }, new[] { "Weight0", "Weight1", "Weight2", "TotalSoundsPicked" }.Select(PlayerPrefs.GetInt));
        Assert.Equal("Finish,SFinish", Triggers(UI(7)));
        Run("FinishLink.PlayAudio");
        var channels = AudioManager.instance.GetComponents<AudioSource>();
        Assert.Equal(new[] { true, false, true, false }, channels.Select(s => s.isPlaying && s.clip.name == "victory"));
    }

    [Fact]
    public void GameOver()
    {
        PlayerPrefs.SetInt("Life", 1);
        Player.transform.position = new Vector3(5, 5, 5);
        Run("UIManager.EnableGameOver");
        // Layout placed the player at (0, 1, 0).
        Assert.Equal(new Vector3(0, 1, 0), Player.transform.position);
        Assert.False(UI(8).activeSelf);
        PlayerPrefs.SetInt("Life", 0);
        Run("UIManager.EnableGameOver");
        Assert.False(Player.enabled);
        Assert.Equal("GameOver", Triggers(UI(8)));
        Assert.Equal(3, PlayerPrefs.GetInt("Life"));
        Assert.True(LevelManager.instance.GetGameOver());
    }

    [Fact]
    public void PressMe()
    {
        Run("UIManager.EnableFinish", "PlayGame.PressMe");
        Assert.Equal("Level 2", Scene);
        Assert.Equal(3, PlayerPrefs.GetInt("Life"));
        Run("UIManager.EnableGameOver", "PlayGame.PressMe");
        Assert.Equal("Level 2", Scene);
        Assert.False(LevelManager.instance.GetGameOver());
        // Level 5 is last in the build list, and finishing it leads to Splash.
        Program.Open("Level 5");
        Run("UIManager.EnableFinish", "PlayGame.PressMe");
        Assert.Equal("Splash", Scene);
    }

    [Fact]
    public void Audio()
    {
        var channels = AudioManager.instance.GetComponents<AudioSource>();
        // The test expects a Resources file named victory beside the build and none named missing;
        // the stub's Load returns null for the latter.
        Run("AudioManager.PlayAudioAtChannel victory 3", "AudioManager.PlayAudioAtChannel missing 3");
        Assert.False(channels[3].isPlaying);
        AudioManager.instance.PlayAudioAtIndividualChannel("victory", channels[1]);
        Assert.True(channels[1].isPlaying);
    }

    [Fact]
    public void SoundsAndLives()
    {
        Run("LevelManager.AddSound 1.9");
        Assert.Equal(1, PlayerPrefs.GetInt("Weight1"));
        Run("LevelManager.RemoveSound 1.9", "LevelManager.DecreaseLives 2");
        Assert.Equal(0, PlayerPrefs.GetInt("Weight1") + PlayerPrefs.GetInt("TotalSoundsPicked"));
        // From the cleared 0, DecreaseLives 2 leaves -2.
        Assert.Equal(-2, PlayerPrefs.GetInt("Life"));
    }

    [Fact]
    public void Throwing()
    {
        Run("UIManager.SetStartTimer", "Mouse0", "wait 1", "Mouse0");
        Thrower.totalThrows = 0;
        Run("wait 1", "Mouse0");
        var thrown = GameObject.all.Where(g => g.name == "Projectile(Clone)");
        // Matches throwForce 10 along the stub's fixed forward (0, 0, 1) plus throwUpwardForce 2
        // along its up (0, 1, 0).
        Assert.Equal(new Vector3(0, 2, 10), Assert.Single(thrown).GetComponent<Rigidbody>().velocity);
        Assert.Equal("Cool", Triggers(UI(10)));
    }

    [Fact]
    public void ShakeDoorAndHeight()
    {
        Run("CameraShaker.Invoke", "UIManager.EnableDoor");
        Assert.Equal("Shake", Triggers(Player.playerCamera.gameObject));
        Assert.True(UI(9).activeSelf);
        Player.transform.position = new Vector3(0, 10, 0);
        // The controller's bounds max y is 10 + 2 × 0.5 = 11, the value expected.
        Assert.Equal(11, HeightCalculation.instance.GetY());
    }
}
