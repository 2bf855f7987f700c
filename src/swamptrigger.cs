/*
 * Switches from the main camera to the swamp camera when any collider enters. Each frame it logs
 * the position of the object tagged enemy, which Start finds.
 */
using UnityEngine;

public class swamptrigger : MonoBehaviour {

    public GameObject maincamera;
    public GameObject swampcamera;
    public GameObject player;

	// Use this for initialization
	void Start () {
        
        player = GameObject.FindGameObjectWithTag("enemy");
	}

    void OnTriggerEnter(Collider other)
    {
        Debug.Log("in trigger");
        maincamera.SetActive(false);
        swampcamera.SetActive(true);
        
    }

	// Update is called once per frame
	void Update () {
        Debug.Log(player.transform.position);
	}
}
