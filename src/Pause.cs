using UnityEngine;

public class pause : MonoBehaviour {

    public float timescalefloat;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // timescalefloat flips between 0 and 1 to remember the state; Escape stops time while
            // at 0 and resumes it while at 1.
            if (timescalefloat == 0)
            {
                Time.timeScale = 0;
                timescalefloat = 1;
            }
            else if (timescalefloat == 1)
            {
                Time.timeScale = 1;
                timescalefloat = 0;
            }
        }
	}
}
