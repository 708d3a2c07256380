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

    static void Press(KeyCode key)
    {
        Run(1, key);
        Run(1);
    }

    // From the start page: Space, then the game scene's first frame.
    static Player Play()
    {
        Press(KeyCode.Space);
        Run(1);
        return Object.FindObjectOfType<Player>();
    }

    static GameObject Find(string name) => Engine.objects.First(o => o.name == name);

    [Fact]
    public void StartPagePlacesTheBarsAndSpaceStartsTheGame()
    {
        Scenes.Load();
        Run(1);
        Assert.InRange(Startpage.RandomH, -100, 99);
        Assert.Equal(new Vector3(4.485218f, -1.5656396f + Startpage.RandomH / 100, 7.3f), Find("Bars").transform.position);
        Assert.NotNull(Play());
    }
}
