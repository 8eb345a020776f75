/*
 * Ends a run when anything enters this object's trigger: it reveals the game-over text and two
 * buttons, labels the buttons, and destroys the player.
 */
using UnityEngine;
using UnityEngine.UI;

public class killPlayer : MonoBehaviour
{
    GameObject player;
    GameObject txtGO;
    GameObject btnPA;
    GameObject btnMU;

    BoxCollider playerCol;
    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        txtGO = GameObject.FindGameObjectWithTag("1");
        btnPA = GameObject.FindGameObjectWithTag("btnPlayAgin");
        btnMU = GameObject.FindGameObjectWithTag("btnMenu");

        playerCol = player.GetComponent<BoxCollider>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// No check is made on which collider entered.
    /// </summary>
    void OnTriggerEnter(Collider playerCol)
    {
            // Restoring scale 1 undoes the zero scale that scroll2 gives these objects at start,
            // which makes them visible.
            txtGO.transform.localScale = new Vector3(1, 1, 1);
            btnMU.transform.localScale = new Vector3(1, 1, 1);
            btnPA.transform.localScale = new Vector3(1, 1, 1);

            btnPA.GetComponentInChildren<Text>().text = "Play Again";
            btnMU.GetComponentInChildren<Text>().text = "Menu";  
            Destroy(player);
        
    }
}
