using UnityEngine;
using UnityEngine.UI;
public class Score_text : MonoBehaviour
{
    public Text Score;
    /// <summary>
    /// This is shared by all instances and scenes. Beard resets it to zero in Start.
    /// </summary>
    public static int ScoreCount = 0;
    // Start is called before the first frame update
    void Start()
    {        
       Score.text = "Score: " + ScoreCount;
    }

    // Update is called once per frame
    void Update()
    {
        Score.text = "Score: " + ScoreCount;
    }
}
