using UnityEngine;
using UnityEngine.SceneManagement;

public class Ground : MonoBehaviour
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
        // Ground frames wrap from -27 to 27, a 54-unit jump that keeps the ground strip repeating.
        if (frame1.transform.position.x < -27)
        {
            frame1.transform.position = new Vector3(27, -4.75f, -2);
        }
        if (frame2.transform.position.x < -27)
        {
            frame2.transform.position = new Vector3(27, -4.75f, -2);
        }
    }
}
