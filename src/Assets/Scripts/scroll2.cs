/*
 * Scrolls this object's texture horizontally like scroll but in the opposite direction, and hides
 * the game-over text and buttons at start by shrinking them to zero scale.
 */
using UnityEngine;

public class scroll2 : MonoBehaviour
{
    public float speed = 0.1f;
    GameObject txtGO;
    GameObject btnPA;
    GameObject btnMU;

    // Start is called before the first frame update
    void Start()
    {
        txtGO = GameObject.FindGameObjectWithTag("1");
        btnPA = GameObject.FindGameObjectWithTag("btnPlayAgin");
        btnMU = GameObject.FindGameObjectWithTag("btnMenu");
        // killPlayer later restores these to scale 1.
        txtGO.transform.localScale = new Vector3(0, 0, 0);
        btnMU.transform.localScale = new Vector3(0, 0, 0);
        btnPA.transform.localScale = new Vector3(0, 0, 0);
    }

    void Update()
    {
        Vector2 offset = new Vector2(Time.time * speed, 0);
        GetComponent<Renderer>().material.mainTextureOffset = offset;

    }
}
