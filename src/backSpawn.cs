using UnityEngine;
using UnityEngine.SceneManagement;

public class backSpawn : MonoBehaviour
{
    public GameObject frame1;
    public GameObject frame2;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // A frame that scrolls past -22.5 jumps ahead to 31.75, so the two frames keep alternating
        // into an endless background.
        if (frame1.transform.position.x < -22.5f)
        {
            frame1.transform.position = new Vector3(31.75f, 0, 0);
        }
        if (frame2.transform.position.x < -22.5f)
        {
            frame2.transform.position = new Vector3(31.75f, 0, 0);
        }

    }
}
