using UnityEngine;

public class backMovement : MonoBehaviour
{
    private float backSpeed = 2f;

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
        // Speed grows by 0.1 per second of play; at 30 seconds it is 5, so the strip moves left at
        // 2 units per second.
        backSpeed = 2f + (Time.time - startTime) / 10f;
        backVelocity();   
        

    }

    void backVelocity()
    {
        transform.position += new Vector3(-4 * (backSpeed/10f) * (Time.deltaTime),0,0);
    }
}
