// The editor's part: the two scenes of the build, made from code since engine scenes are not written.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    public static void Load()
    {
        SceneManager.scenes = new System.Action[] { StartPage, Game };
        SceneManager.LoadScene(0);
    }

    static void StartPage()
    {
        Add<Startpage>("Start page").bars = Make("Bars", 4.485218f, -1.5656396f, 7.3f);
    }

    // Each pair of frames is spaced so that it wraps seamlessly where its spawner moves it.
    static void Game()
    {
        var player = Add<Player>("Player", -6, 0, 7.3f);
        player.animator = Box(player.gameObject, 0, 1, 1).AddComponent<Animator>();
        var bars = Add<BarSpawn>("Bar spawn");
        bars.frame1 = Bar("Bar 1", 7.5f);
        bars.frame2 = Bar("Bar 2", 27.25f);
        var clouds = Add<CloudSpawn>("Cloud spawn");
        clouds.cloud1 = Add<CloudMovement>("Cloud 1", 0, 3, 13).gameObject;
        clouds.cloud2 = Add<CloudMovement>("Cloud 2", 18, 3, 13).gameObject;
        var ground = Add<Ground>("Ground");
        ground.frame1 = Box(Add<BarMovement>("Ground 1", 0, -4.75f, -2).gameObject, 0, 27, 1.5f);
        ground.frame2 = Box(Add<BarMovement>("Ground 2", 27, -4.75f, -2).gameObject, 0, 27, 1.5f);
        var back = Add<backSpawn>("Background");
        back.frame1 = Add<backMovement>("Background 1").gameObject;
        back.frame2 = Add<backMovement>("Background 2", 27.125f).gameObject;
        var over = Add<GameOver>("Game over");
        over.GameOverScreen = Make("Game over screen", 0, 0, 0);
        over.GameOverScreen.SetActive(false);
        over.scoreText = Add<Text>("Score");
        over.AllTimeBestText = Add<Text>("Best");
    }

    // A bar frame: a collider above and one below a gap of 3 around its height.
    static GameObject Bar(string name, float x)
    {
        var bar = Add<BarMovement>(name, x, 0, 7.3f).gameObject;
        bar.AddComponent<BarCollider>();
        return Box(Box(bar, 4.5f, 1, 6), -4.5f, 1, 6);
    }

    static GameObject Box(GameObject o, float y, float width, float height)
    {
        var box = o.AddComponent<Collider>();
        box.center = new Vector3(0, y, 0);
        box.size = new Vector3(width, height, 1);
        return o;
    }

    static GameObject Make(string name, float x, float y, float z)
    {
        var o = new GameObject(name);
        o.transform.position = new Vector3(x, y, z);
        return o;
    }

    static T Add<T>(string name, float x = 0, float y = 0, float z = 0) where T : Component, new()
    {
        return Make(name, x, y, z).AddComponent<T>();
    }
}
