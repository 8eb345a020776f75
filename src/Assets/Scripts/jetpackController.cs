using UnityEngine;

public class jetpackController : MonoBehaviour
{
    Rigidbody m_Rigidbody;  //Here we store the Rigidbody component attached to the GameObject
    float m_Speed; //Movement speed of the Player

    void Start()
    {
        //Fetch the Rigidbody component you attach from your GameObject
        m_Rigidbody = GetComponent<Rigidbody>();
        //change the values of your speed to make your Player go faster or slower
        m_Speed = 5.0f;
    }

    //Movement of the Player in the scene on the keys pressed
    void Update()
    {

        // Velocity is overwritten, not added, each frame the key is held, so upward speed stays at
        // m_Speed.
        if (Input.GetKey(KeyCode.UpArrow))
        {
            //this makes the player move upwards
            m_Rigidbody.velocity = transform.up * m_Speed;
        }


    }
}
