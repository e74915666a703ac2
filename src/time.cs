/*
 * Counts down from countdownTime seconds measured from Start. It recomputes the whole seconds left
 * on every GUI call and prints the values.
 */
using UnityEngine;

public class time : MonoBehaviour
{
    public bool useTimer;
    public int countdownTime;
    float startingTime;
    float guiTime;
    int displaySeconds;

    void Start()
    {
        if (useTimer)
        {
            displaySeconds = countdownTime;
            startingTime = Time.time;
        }
    }

    // Implement a live timer
    void OnGUI()
    {
        guiTime = Time.time - startingTime;
        if (useTimer)
        {
            // CeilToInt rounds up. For example, with countdownTime 10 and 3.2 s elapsed, 6.8
            // becomes 7.
            displaySeconds = Mathf.CeilToInt(countdownTime - guiTime);
        }
        print(Time.time + " : " + startingTime + ":" + displaySeconds);

        if (displaySeconds <= 0)
        {

        }
    }
}
