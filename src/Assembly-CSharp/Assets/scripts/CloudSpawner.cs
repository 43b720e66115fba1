using UnityEngine;

public class CloudSpawner : MonoBehaviour
{
    public GameObject Spawner;
    Vector2 vec;
    float opt;
    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("ClSpawn", 0f, 3f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void ClSpawn()
    {
        // A cloud spawns every 3 seconds at this x, with a random y from 1 to 7.
        opt = Random.Range(1f, 7f);
        vec = new Vector2 (transform.position.x, opt);
        Instantiate(Spawner, vec, Quaternion.identity);
    }
}
