using UnityEngine;

public class col_sound : MonoBehaviour
{
   public AudioSource boom;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
       
       
    }
    void OnCollisionEnter2D(Collision2D collision)
    {
        // This plays on every collision the object receives, with no filtering.
        boom.Play();
        Debug.Log("dic");
    }
}
