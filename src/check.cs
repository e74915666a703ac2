/*
 * Checkpoint trigger that tells the object named ScoreBoard to start the reverse prompt when the
 * player enters, and to stop it for anything else.
 */
using UnityEngine;

public class check : MonoBehaviour {

    GameObject scoreBoard;
    void Start()
    {
        scoreBoard = GameObject.Find("ScoreBoard");
    }

    void OnTriggerEnter(Collider myObject)
    {
        if (myObject.tag == "Player")
        {
            Debug.Log("xxxx");
            scoreBoard.SendMessage("check");
        }
        else
        {
            scoreBoard.SendMessage("check1");
        }
    }
}
