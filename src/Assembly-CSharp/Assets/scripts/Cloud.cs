using UnityEngine;

public class Cloud : MonoBehaviour
{
    public float spead;
    // Start is called before the first frame update
    void Start()
    {   
        // Each cloud gets its own speed, between 2 and 6 units per second.
        spead = Random.Range(2f,6f);
    }

    // Update is called once per frame
    void Update()
    {
        
        // Z is pinned to 1, and the cloud is destroyed past x -15.
        transform.position = new Vector3(transform.position.x - spead*Time.deltaTime, transform.position.y, 1);  
        if(transform.position.x < -15)
        {
            Destroy (gameObject);
        } 
    }
}
