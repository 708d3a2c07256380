/*
 * Recycles two bar frames: both start shifted by the height Startpage chose, and a frame past x
 * -32 jumps back to x 7.5 at that height.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BarSpawn : MonoBehaviour
{
    public GameObject frame1;
    public GameObject frame2;
    private float RandomHeight;
    // Start is called before the first frame update
    void Start()
    {
        // RandomH is a whole number from -100 to 99, so dividing by 100 gives an offset of -1 to
        // 0.99 units.
        RandomHeight = Startpage.RandomH;
        frame1.transform.position += new Vector3(0,RandomHeight/100,0);
        frame2.transform.position += new Vector3(0,RandomHeight/100,0);
    }

    // Update is called once per frame
    void Update()
    {
        if (frame1.transform.position.x < -32)
        {
            frame1.transform.position = new Vector3(7.5f,RandomHeight/100,7.3f);
        }
        if (frame2.transform.position.x < -32)
        {
            frame2.transform.position = new Vector3(7.5f, RandomHeight / 100, 7.3f);
        }
        
    }
}
