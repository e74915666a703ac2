/*
 * Runs the race HUD for one track: the start countdown, a timed reverse prompt after a checkpoint
 * hit, and the finish panel with placing, retry button and a delayed interstitial. Other objects
 * drive it by method name through SendMessage. Checkpoint triggers call check and check1, and
 * finishing racers call check_winner and check_winner_AI. Update turns those calls and elapsed
 * time into flags, and OnGUI reads the flags to decide what to draw. The ad delay is the one
 * exception, since OnGUI counts it down itself.
 */
using UnityEngine;

public class ScoreBoard_8 : MonoBehaviour
{
    public GUISkin MySkin;

    /// <summary>
    /// Set to 1 by check to start the reverse prompt. Update sets it back to 0 when the 3-second
    /// window runs out, and check1 also clears it.
    /// </summary>
    int checkpoint;
    int check_winner_number;
    int check_winner_number_AI;
    /// <summary>
    /// total_number collects the values passed to check_winner, and total_number1 collects those
    /// passed to check_winner_AI. Their sum is the placing shown as "No. n".
    /// </summary>
    int total_number;
    int total_number1;
    int total_winner_number;

    bool checkT;
    bool checkT1;
    bool winner_number;
    bool winner;
    bool button;
    bool show_text;
    bool show_time;

    float time;
    float text_time;
    float timer;
    float minute;
    
    private bool isAdShow;
    public GameObject admob1;
    public Texture Time_Now;
    public Texture Number_Win;
    public Texture Background_Win;
    public Texture Button_Home;
    public Texture Button_Exit;
    public Texture Button_Retry;
    public Texture Button_Menu;
    public Texture Button_Brake;
    
    /// <summary>
    /// Counts down inside OnGUI from 1 to below -1 before the interstitial is requested.
    /// </summary>
    float adMobTimeAfterEnd = 1f;

	void Start () 
	{
		// text_time starts at 6, which gives five numbered seconds followed by one second of "Go
		// !!!". time starts at 3, the length of the reverse prompt.
		time = 3;
        text_time = 6;
        total_number = 0;
        total_number1 = 0;
        total_winner_number = 0;
        

        checkpoint = 0;
        check_winner_number = 0;
        check_winner_number_AI = 0;

        checkT = false;
        checkT1 = false;
        winner_number = false;
        
        winner = false;
        button = false;
        show_time = false;
	}

    /// <summary>
    /// Sent by a checkpoint trigger when the player enters it, and it starts the reverse prompt.
    /// </summary>
    void check()
    {
        checkpoint = 1;
    }
    /// <summary>
    /// Sent when any other collider enters a checkpoint. It hides the prompt, stops its countdown
    /// and leaves time where it was.
    /// </summary>
    void check1()
    {
        checkpoint = 0;
        checkT = false;
    }

    /// <summary>
    /// The player's finish. The flag switches Update into the finished state, and number is added
    /// to the placing total.
    /// </summary>
    void check_winner(int number)
    {
        check_winner_number = 1;
        total_number += number;
    }
    /// <summary>
    /// AI finishes add to the placing total without raising the finish panel.
    /// </summary>
    void check_winner_AI(int numberAI)
    {
        check_winner_number_AI = 1;
        total_number1 += numberAI;
    }
	

    void Update()
    {
        // text_time keeps falling below zero, so the countdown text is visible only for about the
        // first six seconds.
        text_time -= Time.deltaTime;
        if (text_time >= 0)
        {
            show_text = true;
        }
        else
        {
            show_text = false;
        }

        // The sum is recomputed every frame, so later finishers still change the shown placing.
        // For example, if an AI sends 1 and the player then sends 1, the panel reads "No. 2".
        total_winner_number = total_number + total_number1;
        winner_number = true;
        button = true;
        // The prompt stays up for 3 seconds after check. It then clears itself and resets time for
        // the next hit.
        if (checkpoint == 1)
        {
            time -= Time.deltaTime;
            checkT = true;
            if (time <= 0)
            {
                checkT = false;
                checkpoint = 0;
                time = 3;
            }
        }
        // Nothing resets check_winner_number, so once the player finishes the panel stays for the
        // rest of the scene.
        if (check_winner_number == 1)
        {
            winner = true;

            button = false;
            show_time = false;
        }
    }


    void OnGUI()
    {
        GUI.skin = MySkin;
        GUI.backgroundColor = Color.clear;
		if (checkT)
		{
			GUI.Label (new Rect (Screen.width/2-160, Screen.height-400, 0, 0), 
				"Touch For Reverse","scoreboard");
		}
        if (show_time)
        {
			GUI.Label (new Rect(Screen.width / 2+280, Screen.height - 580, 0, 0),  timer.ToString(),"gui");
        }
        if (winner_number)
        {
			GUI.Label(new Rect(Screen.width / 2 + 400, Screen.height - 625, 200, 300), Number_Win);
            if (button)
            {
            }
        }

        if (show_text)
        {
            // Each branch covers a one-second band of text_time. For example, 3.4 shows "3", and
            // any value from 0 up to 1 shows "Go !!!".
            if (text_time >= 5)
            {
				GUI.Label (new Rect (Screen.width / 2 - 50, Screen.height - 400, 0, 0), "5","gui");
            }
            else if (text_time >= 4)
            {
				GUI.Label (new Rect (Screen.width / 2 - 50, Screen.height - 400, 0, 0), "4","gui");
            }
            else if (text_time >= 3)
            {
				GUI.Label (new Rect (Screen.width / 2 - 50, Screen.height - 400, 0, 0), "3","gui");
            }
            else if (text_time >= 2)
            {
				GUI.Label (new Rect (Screen.width / 2 - 50, Screen.height - 400, 0, 0), "2","gui");
            }
            else if (text_time >= 1)
            {
				GUI.Label (new Rect (Screen.width / 2 - 50, Screen.height - 400, 0, 0), "1","gui");
            }
            else
            {
                GUI.Label(new Rect(Screen.width / 2 - 200, Screen.height - 400, 0, 0), "Go !!!", "gui");
            }
        }
        if (winner)
        {
			GUI.Label(new Rect(Screen.width / 2 - 300, Screen.height / 2-200, 600, 500), Background_Win);
			GUI.Label (new Rect(Screen.width / 2 - 70, Screen.height / 2 - 140, 0, 0), "No. " + total_winner_number.ToString(),"scoreboard");

            // This countdown advances only while the panel is drawn. isAdShow makes sure the
            // interstitial request is sent once.
            if (adMobTimeAfterEnd >= -1f && Event.current.type == EventType.Repaint)
                adMobTimeAfterEnd -= Time.deltaTime;
            else if (!isAdShow && adMobTimeAfterEnd < -1f)
            {
                // admob1 needs a component with a showInterstitial method. With default options,
                // SendMessage logs an error when no receiver exists.
                admob1.SendMessage("showInterstitial");
                isAdShow = true;
            }
            
            if (GUI.Button(new Rect(Screen.width /2- 50,  Screen.height / 2 - 40,100, 100), Button_Retry))
			{
				// Reloads this track by name, and Start runs again for a fresh race. The scene
				// must be listed in the build settings.
				Application.LoadLevel("Scene_8"); 
			}
        }
    }
}
