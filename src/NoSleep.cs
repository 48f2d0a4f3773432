using UnityEngine;

public class NoSleep : MonoBehaviour

{
    // Start is called before the first frame update
    void Start()
    {
        // Keeps the display on for the whole session, not just this scene.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

}
