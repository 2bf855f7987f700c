using UnityEngine;

/// <summary>
/// This class has no behaviour of its own.
/// </summary>
public class riverbedlevelstate : MonoBehaviour
{

    
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
