/*
 * Spawns a copy of the spikes prefab every spawnTimer seconds at this object's position, shifted
 * up or down by a random amount.
 */
using UnityEngine;

public class spikeSpawner : MonoBehaviour
{
    public GameObject spikes;
    public float spawnTimer;

    private float nextSpawn;

    float rndmHeight;
    Vector3 v3rndmHeight;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        if (Time.time > nextSpawn)
        {
            nextSpawn = Time.time + spawnTimer;

          
                // The float overload of Range includes both ends, so the offset runs from -5 to 5.
                rndmHeight = Random.Range(-5f, 5f);
                v3rndmHeight = gameObject.transform.position + new Vector3(0, rndmHeight, 0);
                Instantiate(spikes, v3rndmHeight, Quaternion.identity);
            
        }

    }
}
