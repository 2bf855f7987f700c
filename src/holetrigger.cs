/*
 * When the collider named trucktrigger enters this hole, switches from the main camera to the hole
 * camera and tells the finish trigger object to start its retry sequence.
 */
using UnityEngine;

public class holetrigger : MonoBehaviour
{
    public GameObject maincam;
    public GameObject holecam;
    public GameObject finishtrigger;


    // Use this for initialization
    void Start()
    {
        holecam.SetActive(false);
    }

    void OnTriggerEnter(Collider other)
    {

        Debug.Log(other.gameObject.name);
        if (other.gameObject.name == ("trucktrigger"))
        {
            maincam.SetActive(false);
            holecam.SetActive(true);
            finishtrigger.BroadcastMessage("startretry");
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
