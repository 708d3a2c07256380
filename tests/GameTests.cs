/*
 * Drives both scenes through Engine.Frame at 1/60 second a frame and checks heights, scores,
 * game-over texts, and how far moving frames travel and where they wrap. Each test starts with
 * Scenes.Load, whose scene is built in the next frame, so it begins at the start page whatever the
 * last test left.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps its state in statics, so every test stays in this one class.
public class GameTests
{
    static void Run(int frames, KeyCode key = KeyCode.None)
    {
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame(1 / 60f, key);
        }
    }

    /// <summary>
    /// The key is held for one frame and released in the next, so Input.GetKeyUp(key) is true
    /// during the second frame's Update.
    /// </summary>
    static void Press(KeyCode key)
    {
        Run(1, key);
        Run(1);
    }

    // From the start page: Space, then the game scene's first frame.
    static Player Play()
    {
        // A scene asked for in Press's second frame is built at the end of that frame; the extra
        // frame runs the new scripts' Start and first Update.
        Press(KeyCode.Space);
        Run(1);
        return Object.FindObjectOfType<Player>();
    }

    static GameObject Find(string name) => Engine.objects.First(o => o.name == name);

    static string Text(string name) => Find(name).components.OfType<Text>().Single().text;

    /// <summary>
    /// Gives the leftward distance covered in one second (60 frames), which is about 4 for a bar at
    /// first.
    /// </summary>
    static float Moved(string name)
    {
        float x = Find(name).transform.position.x;
        Run(60);
        return x - Find(name).transform.position.x;
    }

    // Runs until the frame jumps back: it must have moved left past edge and come back near back.
    static void Wraps(string name, float edge, Vector3 back)
    {
        var t = Find(name).transform;
        float before;
        // Caps the search at 9000 frames, or 150 seconds, so a frame that never wraps fails
        // instead of looping.
        int frames = 0;
        do
        {
            before = t.position.x;
            Run(1);
        }
        while (t.position.x < before && ++frames < 9000);
        // The range is 0.1 wide, so this holds only while one frame's step stays under 0.1, which
        // is 6 units a second.
        Assert.InRange(before, edge - 0.1f, edge);
        Assert.InRange(back.x - t.position.x, 0, 0.1f);
        Assert.Equal(back.y, t.position.y);
        Assert.Equal(back.z, t.position.z);
    }

    [Fact]
    public void StartPagePlacesTheBarsAndSpaceStartsTheGame()
    {
        Scenes.Load();
        Run(1);
        Assert.InRange(Startpage.RandomH, -100, 99);
        Assert.Equal(new Vector3(4.485218f, -1.5656396f + Startpage.RandomH / 100, 7.3f), Find("Bars").transform.position);
        Assert.NotNull(Play());
    }

    [Fact]
    public void UpArrowRaisesThePlayerAndItSinksOtherwise()
    {
        Scenes.Load();
        var player = Play();
        Run(30, KeyCode.UpArrow);
        // Half a second rising at 6 units a second lifts the player from 0 to about 3; half a
        // second sinking at 4 brings it to about 1.
        Assert.Equal(3, player.transform.position.y, 0.1f);
        Assert.Equal(6, player.animator.GetFloat("VertVelo"), 0.1f);
        Run(30);
        Assert.Equal(1, player.transform.position.y, 0.1f);
        Assert.Equal(-4, player.animator.GetFloat("VertVelo"), 0.1f);
    }

    [Fact]
    public void ScoreIsTimeTimesSpeedAndTheBestKeepsTheHighest()
    {
        // The best score is static and outlives earlier tests, so it is cleared first.
        Player.AllTimescore = 0;
        Scenes.Load();
        Play();
        Run(120, KeyCode.UpArrow);
        Assert.Equal(21, Player.score);
        Assert.Equal(21, Player.AllTimescore);
        Press(KeyCode.R);
        int best = Player.AllTimescore;
        Play();
        Run(30, KeyCode.UpArrow);
        Assert.Equal(6, Player.score);
        Assert.Equal(best, Player.AllTimescore);
    }

    [Fact]
    public void TouchingABarOrTheGroundEndsTheGame()
    {
        Scenes.Load();
        var player = Play();
        Run(30, KeyCode.UpArrow);
        // Two frames up and three down cancel (2 × 0.1 against 3 × 4/60), holding the player near
        // 3, where its box meets Bar 1's upper collider when the bar arrives.
        for (int i = 0; i < 40; i++)
        {
            Run(2, KeyCode.UpArrow);
            Run(3);
        }
        Assert.DoesNotContain(player.gameObject, Engine.objects);
        Assert.True(Find("Game over screen").activeSelf);
        Assert.Equal(Player.score.ToString(), Text("Score"));
        Assert.Equal(Player.AllTimescore.ToString(), Text("Best"));
        Press(KeyCode.R);
        player = Play();
        // With no key, the player sinks 4 units a second from 0; its box bottom, at y + 0.5, meets
        // the ground's top at -4 after about 68 frames.
        Run(90);
        Assert.DoesNotContain(player.gameObject, Engine.objects);
    }

    [Fact]
    public void RGoesBackToTheStartPage()
    {
        Scenes.Load();
        Play();
        Press(KeyCode.R);
        Assert.Equal(new[] { "Start page", "Bars" }, Engine.objects.Select(o => o.name));
    }

    [Fact]
    public void BarsStartAtTheOffsetSpeedUpAndWrap()
    {
        Scenes.Load();
        Play();
        Assert.Equal(Startpage.RandomH / 100, Find("Bar 1").transform.position.y);
        float first = Moved("Bar 1");
        Assert.Equal(4, first, 0.05f);
        Wraps("Bar 1", -32, new Vector3(7.5f, Startpage.RandomH / 100, 7.3f));
        Assert.True(Moved("Bar 1") > first + 0.3f);
    }

    [Fact]
    public void CloudsWrapAndStartSlowAgainAfterARestart()
    {
        Scenes.Load();
        Play();
        Wraps("Cloud 1", -18, new Vector3(18, 3, 13));
        Press(KeyCode.R);
        Play();
        Assert.Equal(2, Moved("Cloud 1"), 0.05f);
    }

    [Fact]
    public void GroundWraps()
    {
        Scenes.Load();
        Play();
        Wraps("Ground 1", -27, new Vector3(27, -4.75f, -2));
    }

    [Fact]
    public void BackgroundWraps()
    {
        Scenes.Load();
        Play();
        Wraps("Background 1", -22.5f, new Vector3(31.75f, 0, 0));
    }
}
