/*
 * Shows the race overlay for the Scene_9 track: the start countdown, a three-second "Touch For
 * Reverse" prompt after checkpoint hits, and the finish panel with placing, retry and a delayed
 * ad. Checkpoints and finishing racers reach it only through SendMessage calls named check,
 * check1, check_winner and check_winner_AI. Update converts those calls and elapsed time into
 * display flags, and OnGUI draws from them. The ad delay is counted in OnGUI itself.
 */
using UnityEngine;

public class ScoreBoard_9 : MonoBehaviour
{
    public GUISkin MySkin;

    /// <summary>
    /// Set to 1 while a reverse prompt is running, and cleared by check1 or when the 3 seconds
    /// expire.
    /// </summary>
    int checkpoint;
    int check_winner_number;
    int check_winner_number_AI;
    /// <summary>
    /// Running totals of the finish values sent by the player and by the AI. Together they give the
    /// displayed placing.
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
    /// Starts at 1 and must fall below -1 through OnGUI's Repaint calls before the ad is requested.
    /// </summary>
    float adMobTimeAfterEnd = 1f;

	void Start () 
	{
		// The 6-second start sequence shows 5, 4, 3, 2 and 1, then "Go !!!". The reverse prompt
		// lasts 3 seconds.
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
    /// Called from a checkpoint trigger when the player enters, and it begins the reverse prompt.
    /// </summary>
    void check()
    {
        checkpoint = 1;
    }
    /// <summary>
    /// Called for non-player colliders entering a checkpoint. It hides the prompt and stops its
    /// timer but keeps the time left.
    /// </summary>
    void check1()
    {
        checkpoint = 0;
        checkT = false;
    }

    /// <summary>
    /// The player has finished. Update will show the result panel, and number adds to the placing.
    /// </summary>
    void check_winner(int number)
    {
        check_winner_number = 1;
        total_number += number;
    }
    /// <summary>
    /// AI results only add to the placing and never open the panel.
    /// </summary>
    void check_winner_AI(int numberAI)
    {
        check_winner_number_AI = 1;
        total_number1 += numberAI;
    }
	

    void Update()
    {
        // text_time decreases without limit, and the countdown text is shown only while it is zero
        // or more.
        text_time -= Time.deltaTime;
        if (text_time >= 0)
        {
            show_text = true;
        }
        else
        {
            show_text = false;
        }

        // The placing is summed every frame. For example, two AI finishes of 1 each plus the
        // player's 1 would show "No. 3".
        total_winner_number = total_number + total_number1;
        winner_number = true;
        button = true;
        // While active, the prompt counts 3 seconds down. Then it hides and resets time to 3.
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
        // The finished state is never cleared within this scene.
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
            // The bands are one second wide. For example, 4.7 shows "4", 1.0 shows "1", and 0.5
            // shows "Go !!!".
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

            // The ad delay only runs while the panel is drawn, and isAdShow limits the request to
            // one.
            if (adMobTimeAfterEnd >= -1f && Event.current.type == EventType.Repaint)
                adMobTimeAfterEnd -= Time.deltaTime;
            else if (!isAdShow && adMobTimeAfterEnd < -1f)
            {
                // The admob1 object must have a receiver for showInterstitial, or SendMessage
                // reports an error.
                admob1.SendMessage("showInterstitial");
                isAdShow = true;
            }
            
            if (GUI.Button(new Rect(Screen.width /2- 50,  Screen.height / 2 - 40,100, 100), Button_Retry))
			{
				// Restarts this track by reloading it by name, which must be a scene in the build.
				Application.LoadLevel("Scene_9"); 
			}
        }
    }
}
