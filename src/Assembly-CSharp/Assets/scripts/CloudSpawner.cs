using UnityEngine;

public class CloudSpawner : MonoBehaviour
{
    public GameObject Spawner;
    Vector2 vec;
    float opt;
    // Start is called before the first frame update
    void Start()
    {
        float x = transform.position.x;
        float y = transform.position.y;
        vec = new Vector2(x,y);
        InvokeRepeating("ClSpawn", 0f, 3f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void ClSpawn()
    {
        opt = Random.Range(1f, 7f);
        vec = new Vector2 (transform.position.x, opt);
        Instantiate(Spawner, vec, Quaternion.identity);
    }
}
