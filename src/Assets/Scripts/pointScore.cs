using UnityEngine;

public class pointScore : MonoBehaviour
{
    int score;
    GameObject scoreObj;
    GameObject player;
    SphereCollider playerCol;

    // Start is called before the first frame update
    void Start()
    {
        scoreObj = GameObject.FindGameObjectWithTag("playerScore");
        player = GameObject.FindGameObjectWithTag("playerPointBox");
        playerCol = player.GetComponent<SphereCollider>();
    }

    // Update is called once per frame
    void Update()
    {
    }

   void OnTriggerExit(Collider playerCol)
    {
        // Only the player's point-box collider scores; other colliders leaving are ignored.
        if (playerCol.gameObject.tag != "playerPointBox")
            return;
        scoreObj.GetComponent<uiScore>().scoredPoint(1);
        // Removes only this component, so each obstacle scores at most once.
        Destroy(this);
    }
}
