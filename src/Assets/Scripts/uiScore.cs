using UnityEngine;
using UnityEngine.UI;

public class uiScore : MonoBehaviour
{
    Text score;
    public int scoreNum;
    // Start is called before the first frame update
    void Start()
    {
        score = GetComponent<Text>();
        scoreNum = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Refreshed every frame; spikeMove parses this text to pick its speed.
        score.text = scoreNum.ToString();
    }

    public void scoredPoint(int score)
    {
        scoreNum += score;
    }
}
