using UnityEngine;
using UnityEngine.UI;

public class getHighScore : MonoBehaviour 
{
    //Here we create a text object called instruction and an integer called highScore.
    Text instruction;
    public int highScore;

    //Here we get the high score from the PlayerPrefs
    void Start()
    {
        instruction = GetComponent<Text>();
        highScore = PlayerPrefs.GetInt("highscore");
        instruction.text = "HighScore: " + highScore;
    }
}
