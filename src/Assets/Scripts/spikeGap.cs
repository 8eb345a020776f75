using UnityEngine;

public class spikeGap : MonoBehaviour
{
    float rndmHeight;
    Vector3 v3rndmHeight;

    public int score;
    float gapCloser;
    // Start is called before the first frame update
    void Start()
    {

        gapCloser =.01f;
        if (score != 0)
        {
            // Raises the spike 0.01 units per point; for example, score 50 lifts it 0.5.
            gapCloser = score * gapCloser;

           this.transform.position += new Vector3(0, gapCloser, 0);
        }


    }

    // Update is called once per frame
    void Update()
    {
        
    }


}
