using UnityEngine;
using UnityEngine.SceneManagement;

public class CloudSpawn : MonoBehaviour
{
    public GameObject cloud1;
    public GameObject cloud2;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        // A cloud that passes -18 goes back to 18 at a fixed height of 3 and depth of 13.
        if (cloud1.transform.position.x < -18) 
        {
      cloud1.transform.position = new Vector3(18, 3, 13);
        }
        if (cloud2.transform.position.x < -18)
        {
            cloud2.transform.position = new Vector3(18, 3, 13);
        }
    }
}
