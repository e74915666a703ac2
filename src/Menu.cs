/*
 * Loads a scene by name or opens a URL, through public methods that each take one string.
 */
using UnityEngine;

public class Menu : MonoBehaviour
{
    public void LoadScene(string sceneName)
    {
        Application.LoadLevel(sceneName);
    }

    public void OpenURL(string url)
    {
        Application.OpenURL(url);
    }
}
