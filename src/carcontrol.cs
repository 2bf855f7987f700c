using UnityEngine;

/// <summary>
/// A car's control, switched on and off by the level, and its finish trigger, removed once it has
/// crossed the line.
/// </summary>
public class carcontrol : MonoBehaviour {

    public bool controlable;
    public GameObject trigger;

    void controlableon()
    {
        controlable = true;
    }

    void controlableoff()
    {
        controlable = false;
    }

    void destroytrigger()
    {
        Destroy(trigger);
    }
}
