using UnityEngine;

public class Player : MonoBehaviour
{
    static public int AllTimescore;

    public float speed = 10f;
    public float downVelocity = 5f;
    public Animator animator;
    private float startTime;
    public static int score;
    private float velocity;
    public event System.Action OnPlayerDeath;
    private float deltaPosition;

    // Start is called before the first frame update
    void Start()
    {
        startTime = Time.time;

    }

    // Update is called once per frame
    void Update()
    {
        // The score is elapsed time times the current speed, rounded up; 10 seconds at speed 10.2
        // gives 102.
        score =  (int)Mathf.Ceil((Time.time - startTime) * speed);
        InputPlayer();

        // Sends the net vertical speed to the animator: the rise less the sink, as InputPlayer
        // moved the player.
        animator.SetFloat("VertVelo", (velocity - downVelocity));
        speed = 10f + (Time.time - startTime) / 50f;
        downVelocity = 4f + (Time.time - startTime) / 500f;

        // The best score is static, so it survives scene reloads but is lost when the game exits.
        if (score > AllTimescore)
        {
            AllTimescore = score;
        }
    }

    void InputPlayer()
    {
        float vertical = Input.GetAxisRaw("Vertical");
        velocity = vertical * speed;
        transform.Translate(velocity * Vector2.up * Time.deltaTime);
        transform.position -= new Vector3(0,downVelocity * Time.deltaTime, 0);
    }

    private void OnTriggerEnter(Collider other)
    {
        // Listeners are told before the object is destroyed, while they can still read score.
        if (OnPlayerDeath != null)
        {
            OnPlayerDeath();
        }
        Destroy(gameObject);
    }
}
