using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Levelselection
/// </summary>
public class levelselection : MonoBehaviour {

    public GameObject gamestate;

	// Use this for initialization
	void Start () {
        // The gamestate object is found by its tag once at start and is not used again here.
        gamestate = GameObject.FindGameObjectWithTag("gamestate");
        
	}
  
	// Update is called once per frame
	void Update () {
	
	}
}
