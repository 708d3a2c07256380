using UnityEngine;
using UnityEngine.SceneManagement;

public class Startpage : MonoBehaviour
{
    public GameObject bars;

    public static float RandomH;

    // Start is called before the first frame update
    void Start()
    {
        // The int overload picks a whole number from -100 to 99, so divided by 100 the offset runs
        // from -1 to 0.99.
        RandomH = Random.Range(-100,100);
        bars.transform.position = new Vector3(4.485218f, -1.5656396f + RandomH/100, 7.3f);
    }

    // Update is called once per frame
    void Update()
    {
        // Space loads scene 1, where BarSpawn reads the stored RandomH.
        if (Input.GetKeyUp(KeyCode.Space)) 
        {
            SceneManager.LoadScene(1);
        }
    }
}
