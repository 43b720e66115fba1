/*
 * Drives the player: Space starts the run and jumps, H pushes it forward with a sound, and any
 * collision ends the run. On a collision every Pilar stops, the Spawn component is destroyed, a
 * death animation is picked from the contact normal and the body freezes, and two seconds later
 * dying restores gravity and shows two buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class Beard : MonoBehaviour
{
    public float MaxSpeed = 8f;    
    public float JumpForce = 6f;
    private bool alive = true;
    private Rigidbody2D body;
    public BoxCollider2D colide;
    public Animator animator;
    public AudioSource audioSource;
    private bool play;
    private bool hideTutorial;
    private Vector2 direction;
    public GameObject button1;
    public GameObject button2;
    public GameObject tutorial;
    public GameObject EE;
    // Start is called before the first frame update
    void Start()
    {
        body = GetComponent<Rigidbody2D>();
        alive = true;        
        // Gravity is a global setting, and zero keeps the body hovering until Space is pressed.
        Physics2D.gravity = new Vector2(0, 0);
        animator.SetBool("Alive", true);
        // ScoreCount is static, so it would keep its old value across scene loads without this
        // reset.
        Score_text.ScoreCount = 0;
        tutorial.SetActive(true);
        
        
    }

    // Update is called once per frame
    void Update()
    {
        // Runs on the frame after each Space press, because the flags are only set below this
        // check.
        if(play && hideTutorial)
        {
            Physics2D.gravity = new Vector2(0, -10f);
            tutorial.SetActive(false); 
            hideTutorial = false;         
        }

        if(Input.GetKeyDown(KeyCode.Space))
        {
            play = true;
            hideTutorial = true;
        }
        
        if(Input.GetKeyDown(KeyCode.Space) && alive && play)
            {                
                              
                //jump
                body.AddForce(new Vector2(0, JumpForce), ForceMode2D.Impulse);
                
                //spped check
                if (body.velocity.magnitude > MaxSpeed)
                {
                    // Scales the speed down but keeps the direction, e.g. velocity (6, 8),
                    // magnitude 10, with MaxSpeed 8 becomes (4.8, 6.4).
                    body.velocity = Vector2.ClampMagnitude(body.velocity, MaxSpeed);                
                }
            }

            //fly
            if(Input.GetKeyDown(KeyCode.H) && !hideTutorial && play) 
            {   
              
                // Only reached on frames without a Space press, since Space sets hideTutorial
                // until the next Update clears it.
                body.AddForce(new Vector2(30f, 0f), ForceMode2D.Impulse);
                audioSource.Play();
            }
            if(Score_text.ScoreCount > 20)
            {
                EE.SetActive(true);
            }
            
            
    }
    void OnCollisionEnter2D(Collision2D collision)
    {
        

       
        Pilar[] gameObjects = FindObjectsOfType<Pilar>();
        
        Destroy(FindObjectOfType<Spawn>());

        
        for (var i = 0; i < gameObjects.Length; i++)
            {
                gameObjects[i].PilarSpeed = 0f;
                
            }
        //update animacji w zaleznosci od kolizji
        direction = collision.GetContact(0).normal;
        // A normal near (-1, y) sets Direction 2, one near (x, 1) sets 3, and any downward one
        // sets 1; other normals leave the animator unchanged.
        if(direction.x < -0.9f && direction.x > -1.1f)
        {
            animator.SetInteger("Direction", 2);
            animator.SetBool("Alive", false);
        }
        else if (direction.y > 0.9f && direction.y < 1.1f)
        {
            animator.SetInteger("Direction", 3);
            animator.SetBool("Alive", false);
        }
        else if (direction.y < 0f)
        {
            animator.SetInteger("Direction", 1);
            animator.SetBool("Alive", false);
        }
        // zatrzymanie ptaka
        Physics2D.gravity = new Vector2(0, 0);                
        body.velocity = new Vector2(0, 0);
        alive = false; 
        // With alive false, Space no longer jumps; dying is called by name two seconds later.
        Invoke("dying", 2f);
        
                

    }
    void dying()
    {
        // Moves the body 0.1 to the left, then restores gravity so it falls.
        transform.position = new Vector2(transform.position.x - 0.1f, transform.position.y);
        Physics2D.gravity = new Vector2(0, -10f);
        button1.SetActive(true);
        button2.SetActive(true);

    }
}
