using UnityEngine;

public class Pilar : MonoBehaviour
{  
    public float PilarSpeed = 2f;
    float pos;
    // Start is called before the first frame update
    void Start()
    {
        pos = transform.position.x;
    }

    // Update is called once per frame
    void Update()
    {
            // Beard sets PilarSpeed to 0 on collision, which freezes the pillar. It is destroyed
            // past x -15.
            transform.position = new Vector2(pos - PilarSpeed*Time.deltaTime, transform.position.y);
            pos = transform.position.x;

            if(pos < -15)
            {
                Destroy (gameObject);
            }
     }   
}
