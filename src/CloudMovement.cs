using UnityEngine;

public class CloudMovement : MonoBehaviour
{
    private float cloudSpeed = 10f;
    private float startTime;
    // Start is called before the first frame update
    void Start()
    {
        startTime = Time.time;
    }

    // Update is called once per frame
    void Update()
    {   
        cloudSpeed = 10f + (Time.time - startTime) / 20f;
        cloudVelocity();   
    }

    void cloudVelocity()
    {
        transform.position += new Vector3(-2 * (cloudSpeed / 10f) * Time.deltaTime, 0, 0);
    }
}
