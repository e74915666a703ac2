/*
 * Draws one level's HUD with Unity's immediate-mode GUI: a six-second start countdown, a
 * three-second "Touch For Reverse" prompt, and a finish panel showing a summed number, a delayed
 * interstitial ad and a retry button. The check methods only set counters and flags. Update turns
 * those into display flags each frame, and OnGUI reads the display flags to draw. Start must run
 * before the first Update, because it sets the two clocks that Update decrements.
 */
using UnityEngine;


public class ScoreBoard_3 : MonoBehaviour {

	public GUISkin MySkin;





	private int checkpoint;







	private int check_winner_number;







	private int check_winner_number_AI;







	private int total_number;







	private int total_number1;







	private int total_winner_number;







	private bool checkT;







	private bool checkT1;







	private bool winner_number;







	private bool winner;







	private bool button;







	private bool show_text;







	private bool show_time;







	private float time;







	private float text_time;







	private float timer;







	private float minute;
	
	
	
	private bool isAdShow = false;
	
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
	/// Delay before the interstitial is requested once the finish panel is up. It counts down from
	/// 2 to just below -2, so the wait is a little over 4 seconds of repainted frames.
	/// </summary>
	private float adMobTimeAfterEnd = 2f;

	void Start () {







		
		// Length of the prompt started by check(). Update refills it to this same 3 seconds each
		// time the prompt expires.
		time = 3f;







		// Countdown clock: 6 seconds gives one second each to "5", "4", "3", "2" and "1", plus a
		// final second of "Go !!!" (see the chain in OnGUI).
		text_time = 6f;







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

	

	void check() 

	

	{
		// Only raises the flag. A repeated call while the prompt runs does not restart time, which
		// keeps counting from its current value.
		checkpoint = 1;

		
	}



	void check1 () 

	

	{

		// Hides the prompt at once but leaves time where it stopped. A later check() therefore
		// resumes with the remaining seconds rather than a full 3.
		checkpoint = 0;
		checkT = false;

		

	}



	void check_winner(int number) 

	{

		// Any call, even with number 0, raises the flag that makes Update open the finish panel.
		// Totals add up across repeated calls.
		check_winner_number =1;

		total_number += number;

	}

	void check_winner_AI (int numberAI) 

	{

		check_winner_number_AI = 1;

		// Adds to the second total, which Update sums with the first to give the number on the
		// finish panel.
		total_number1 += numberAI;

	}



	// Update is called once per frame



	void Update () {







		// Never refilled here, so once it drops below 0, show_text stays false for the rest of the
		// scene.
		text_time -= Time.deltaTime;
		
		if (text_time >= 0)
			
		{

			show_text = true;

		}
		
		else
			
		{
			show_text = false;

		}

		

		// Recomputed every frame; for example, totals 2 and 3 show as "No. 5".
		total_winner_number = total_number + total_number1;

		winner_number = true;

		button = true;

		if (checkpoint == 1){
			
			
			// When time reaches 0, the prompt hides, checkpoint returns to 0 and time refills to
			// 3, ready for the next check().
			time -= Time.deltaTime;
			checkT = true;
			
			if (time <= 0)
			{
				checkT = false;
				checkpoint = 0;
				time = 3f;
			}
			
		}
		
		if(check_winner_number == 1)
			
		{

			// check_winner_number is never cleared here, so the finish panel stays up until the
			// scene reloads.
			winner = true;

			button = false;
			
			show_time = false;


		}
		

	}

	

	

	void OnGUI()

		

	{
		
		// The skin must define the custom styles "scoreboard" and "gui" that the labels below
		// name.
		GUI.skin = MySkin;
		
		GUI.backgroundColor = Color.clear;
		
		
		
		if (checkT)
		{
			
			// Offsets are fixed pixels from the screen centre and bottom, so the position does not
			// scale with resolution.
			GUI.Label( new Rect(Screen.width/2-160, Screen.height-400,0, 0), "Touch For Reverse","scoreboard");

		}
		
		
		
		if (show_time)
		{

			GUI.Label(new Rect(Screen.width/2+280, Screen.height-580, 0, 0), timer.ToString(),"gui");

		}

		if (winner_number)

		{

			GUI.Label(new Rect(Screen.width/2+400, Screen.height-625 , 200, 300),Number_Win);

			if(button)
				
			{

			}

		}

					

		if (show_text)
			
		{

			// Picks the whole-second bucket. For example, at 3.4 the tests >=5 and >=4 fail and
			// >=3 passes, so "3" shows. From 1 down to 0 the label is "Go !!!".
			if(text_time >= 5)

			{
				
				GUI.Label(new Rect(Screen.width/2-50, Screen.height-400,0, 0), "5","gui");
				
			}
			
			else if(text_time >= 4)
				
			{
				
				GUI.Label(new Rect(Screen.width/2-50, Screen.height-400, 0, 0), "4","gui");
				
			}
			
			else if(text_time >= 3)
			
			{
				
				GUI.Label(new Rect(Screen.width/2-50, Screen.height-400,0, 0), "3","gui");
				
			}
			
			else if(text_time >= 2)
				
			{
				
				GUI.Label(new Rect(Screen.width/2-50, Screen.height-400, 0, 0), "2","gui");
				
			}
			
			else if(text_time >= 1)
			
			{
				
				GUI.Label(new Rect(Screen.width/2-50, Screen.height-400,0, 0), "1","gui");
				
			}

			else

			{

				GUI.Label(new Rect(Screen.width/2-200, Screen.height-400,0, 0), "Go !!!" ,"gui");
				
			}


		}

		
		
		
		
		if(winner)
			
		{

			GUI.Label( new Rect(Screen.width/2-300, Screen.height/2-200, 600, 500), Background_Win);
			
				
			GUI.Label( new Rect(Screen.width/2-70, Screen.height/2-140, 0, 0), "No. " + total_winner_number.ToString(),"scoreboard");
				
				
				// OnGUI runs for several events per frame, so the decrement happens only on
				// Repaint, roughly once per frame. Once the value is below -2, the first test
				// fails for every event and the else branch fires.
				if(adMobTimeAfterEnd >= -2 && Event.current.type == EventType.Repaint)
					adMobTimeAfterEnd -= Time.deltaTime;
				else if(!isAdShow && adMobTimeAfterEnd < -2)
				{
					admob1.SendMessage("showInterstitial");
					// The flag limits the interstitial to one request per scene load.
					isAdShow = true;
				}
				
			
				if(GUI.Button(new Rect(Screen.width/2-50, Screen.height/2-40 , 100, 100), Button_Retry))
				
						
				{
					// Reloads this level by name, which runs Start again and resets every counter
					// and flag.
					Application.LoadLevel("Scene_3");
				}
				
			
		}

		

	}

	
}
