using UnityEngine;

public class BarMovement : MonoBehaviour
{
    private float barSpeed = 10f;

    private Player player;
    private float startTime;
    // Start is called before the first frame update
    void Start()
    {
        startTime = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        player = FindObjectOfType<Player>();
        // Starts at 10 and adds 0.1 per second; at 20 seconds the bars move left at 4.8 units per
        // second.
        barSpeed = 10f + (Time.time - startTime) / 10f;
        barVelocity();   
        

    }

    void barVelocity()
    {
        transform.position += new Vector3(-4 * (barSpeed/10f) * (Time.deltaTime),0,0);
    }
}
