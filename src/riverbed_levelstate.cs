/*
 * Runs the race countdown. Start freezes the two cars and the player by message, hides the count
 * images and starts startgame. That coroutine shows one, two, three and go a second apart and
 * restores control as go appears.
 */
using UnityEngine;
using System.Collections;

public class riverbed_levelstate : MonoBehaviour {


    public GameObject car1;
    public GameObject car2;
    public GameObject player;

    public GameObject one;
    public GameObject two;
    public GameObject three;
    public GameObject go;

    // Use this for initialization
    void Start () {
        car1.BroadcastMessage("controlableoff");
        car2.BroadcastMessage("controlableoff");
        player.BroadcastMessage("controlableoff");
        one.SetActive(false);
        two.SetActive(false);
        three.SetActive(false);
        go.SetActive(false);

        StartCoroutine(startgame());
    }

    IEnumerator startgame()
    {
        yield return new WaitForSeconds(1.0f);
        one.SetActive(true);
        yield return new WaitForSeconds(1.0f);
        one.SetActive(false);
        two.SetActive(true);
        yield return new WaitForSeconds(1.0f);
        two.SetActive(false);
        three.SetActive(true);
        yield return new WaitForSeconds(1.0f);
        three.SetActive(false);
        go.SetActive(true);

        // Control returns about 4 s after Start, when go appears, and go stays visible for one
        // more second.
        controlableon();
        yield return new WaitForSeconds(1.0f);
        go.SetActive(false);

    }
    /// <summary>
    /// Sends controlableon to all three hierarchies, undoing the controlableoff messages sent in
    /// Start.
    /// </summary>
    void controlableon()
    {
        car1.BroadcastMessage("controlableon");
        car2.BroadcastMessage("controlableon");
        player.BroadcastMessage("controlableon");
    }

	// Update is called once per frame
	void Update () {
	
	}
}
