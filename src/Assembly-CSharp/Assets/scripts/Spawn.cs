/*
 * Spawns the prefab at this object's x every tim seconds, starting after 2 s; tim is read only at
 * Start, and height follows a random walk from this object's y.
 */
using UnityEngine;

public class Spawn : MonoBehaviour
{
    public GameObject spawn;
    public float tim = 3f;
    public float diff = 1f;
    float offset;
    float opt;
    Vector2 vec;
    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("SpawnPilar", 2f, tim);
    }

    // Update is called once per frame
    void Update()
    {
          
    }
    void SpawnPilar()
    {        
        
        opt = Random.Range(-2f, 2f);       
        // A step that would push offset past ±4.5 is reversed, e.g. offset 4 with step 1.5 gives
        // 2.5 instead of 5.5.
        if(offset + opt*diff > 4.5f)
        {
            offset -= opt*diff;                       
        }
        else if (offset + opt*diff  < -4.5f)
        {
            offset -= opt*diff;            
        }        
        else
        {
            offset += opt*diff;  
        }  
        
        vec = new Vector2(transform.position.x,transform.position.y+offset);
        Instantiate(spawn, vec, Quaternion.identity);         
    }
}
