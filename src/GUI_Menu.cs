/*
 * Locks the screen to landscape and draws the game title over the menu while the shared label flag
 * is set.
 */
using UnityEngine;

public class GUI_Menu : MonoBehaviour {
	
	/// <summary>
	/// This field is static, so other scripts can hide the title. mousedown clears it before
	/// loading a scene, and Start sets it back each time this menu loads.
	/// </summary>
	public static bool label = true;
	public GUISkin MySkin;
	public Texture Button_Home;
	public Texture Button_Exit;
	public Texture Scene_1;
	public Texture Scene_2;
	public Texture Scene_3;
	
	public Texture Background;
	public Texture Background_1;
	public Texture Background_2;
	public Texture Background_3;
	bool show = false;

	bool loading = false;
	
	void Start () 
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		label = true;
    }

	void Update () 
	{
	
	}
	void OnGUI()
	{
		GUI.skin = MySkin;
		GUI.backgroundColor = Color.clear;	
		
		if (label)
		{
			GUI.Label(new Rect(Screen.width/2-350, Screen.height/2-250, 0, 0), "CAR RACING DRIVE 3D", "Text_Main");
		}
	}

}
