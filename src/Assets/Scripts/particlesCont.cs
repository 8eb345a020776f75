/*
 * Plays the particles and sound while the up arrow is held, and stops both on release.
 */
using UnityEngine;

public class particlesCont : MonoBehaviour
{
    public ParticleSystem particles;
    public AudioSource sound;
    
    void Start()
    {
        // Sets the playback position to 4.5 seconds into the clip before any play.
        sound.time = 4.5f;
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.UpArrow))
        {
            particles.Play();
            sound.Play();
        }
        if(Input.GetKeyUp(KeyCode.UpArrow))
        {
            particles.Stop();
            sound.Stop();
        }
    }
}
