/*
 * Scrolls this object's material texture horizontally at speed units per second, using the negated
 * offset.
 */
using UnityEngine;

public class scroll : MonoBehaviour
{
    public float speed = 0.1f;

    void Start()
    {
        
    }

    void Update()
    {
        Vector2 offset = new Vector2(Time.time * speed, 0);
        GetComponent<Renderer>().material.mainTextureOffset = -offset;

    }
}
