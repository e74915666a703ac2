/*
 * Shows or hides the ad object: true activates it and false deactivates it.
 */
using UnityEngine;

public class Admob_Button : MonoBehaviour {
    public GameObject admob;  
	void Start () {
	
	}

    public void Admob_Popup(bool show)
    {
        if (show == false)
        {
            admob.SetActive(false);
        }
        else
            admob.SetActive(true);
    }
}
