using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameOver : MonoBehaviour
{
    public GameObject GameOverScreen;
    public Text scoreText;
    public Text AllTimeBestText;

    private bool gameOver;

    // Start is called before the first frame update
    void Start()
    {
        // This needs a Player in the scene at Start; with none, the lookup returns null and the
        // subscription throws.
        FindObjectOfType<Player>().OnPlayerDeath += OnGameOVer;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.R))
        {
            // Reloads scene 0 with R at any time, including mid-game, not only from the game-over
            // screen.
            SceneManager.LoadScene(0);
        }
    }

    void OnGameOVer()
    {
        GameOverScreen.SetActive(true);
        scoreText.text = Player.score.ToString();
        AllTimeBestText.text = Player.AllTimescore.ToString();
    }
}
