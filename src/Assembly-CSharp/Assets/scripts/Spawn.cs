using UnityEngine;

public class Spawn : MonoBehaviour
{
    public GameObject spawn;
    public float tim = 3f;
    public float diff = 1f;
    float ran;
    float opt;
    Vector2 vec;
    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("spaw", 2f, tim);
    }

    // Update is called once per frame
    void Update()
    {
          
    }
    void spaw()
    {        
        
        opt = Random.Range(-2f, 2f);       
        if(ran + opt*diff > 4.5f)
        {
            ran -= opt*diff;                       
        }
        else if (ran + opt*diff  < -4.5f)
        {
            ran -= opt*diff;            
        }        
        else
        {
            ran += opt*diff;  
        }  
        
        vec = new Vector2(transform.position.x,transform.position.y+ran);
        Instantiate(spawn, vec, Quaternion.identity);         
    }
}
