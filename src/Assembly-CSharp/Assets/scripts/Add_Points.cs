using UnityEngine;

public class Add_Points : MonoBehaviour
{			
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void OnTriggerEnter2D(Collider2D collider)
    {            
        // Every trigger entry adds one point, whatever collider caused it.
        Score_text.ScoreCount += 1;
        
    }        
}
