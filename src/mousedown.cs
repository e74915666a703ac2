/*
 * Clicking this object's collider hides the menu title, switches to a full-screen loading screen
 * and loads SceneName.
 */
using UnityEngine;

public class mousedown : MonoBehaviour
{
    public GUISkin MySkin;
    public string SceneName;
    public string SaveScene;
    public GameObject model;
    public GameObject Lock;
    
    public Texture Background;
    bool loading;
    void Start()
    {


    }

    void Update()
    {



    }

    void OnGUI()
    {

        GUI.skin = MySkin;
        GUI.backgroundColor = Color.clear;

        if (loading)
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Background);
            GUI.Label(new Rect(Screen.width / 2 - 100, Screen.height / 2, 0, 0), "Loading", "Loading");
        }

    }
	
	void OnMouseDown(){
        GUI_Menu.label = false;
        // OnMouseDown needs a collider on this object. Once loading is set, OnGUI draws the
        // Background texture and "Loading" label until the scene changes.
        loading = true;
        Application.LoadLevel(SceneName);
	}
	
}
