using UnityEngine;
using UnityEngine.UI;

public class spikeMove : MonoBehaviour
{
    Rigidbody m_Rigidbody;  //Here we store the Rigidbody component attached to the GameObject
    public float m_Speed; //Movement speed of the spike

    GameObject scoreObj;
    public Text score;
    public int scoreNum;

    void Start()
    {
       
        //Fetch the Rigidbody component you attach from your GameObject
        m_Rigidbody = GetComponent<Rigidbody>();
        //destroys the spike a few seconds after it spawns.
        DestroyObjectDelayed();

        scoreObj = GameObject.FindGameObjectWithTag("playerScore");
        score = scoreObj.GetComponent<Text>();



        // The score is read back from the displayed text, so that text must hold a plain integer
        // or Parse throws.
        scoreNum = int.Parse(score.text);
        


        if (scoreNum <= 30)
        {
            m_Speed = 3.0f;
        }
        else
        {
            // Integer division: score 45 gives 4, and scores 31 to 39 give 3.
            m_Speed = scoreNum/10;
        }
  
        Debug.Log(m_Speed);

        m_Rigidbody.velocity = -transform.right * m_Speed;
       
    }

    void Update()
    {
    }

    //used to destroy any object delayed
    void DestroyObjectDelayed()
    {
        Destroy(this.gameObject, 12.0f);
    }
}
