using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Timer
/// </summary>
public class timer : MonoBehaviour {

    public Text timeleft;
    public float counter;
    public GameObject player;
    public GameObject finishtrigger;
    public float adcount;

	// Use this for initialization
	void Start () {
        // The Text is taken from this same GameObject, so the field set in the inspector is
        // replaced.
        timeleft = gameObject.GetComponent<Text>();
        timeleft.text = (" Hello!");
        timeleft.color = new Color(45.0f/255, 184.0f/255, 74.0f/255, 1f);
        adcount = 0;
        timeleft.text = counter.ToString();

	}

	// Update is called once per frame
	void Update () {
        // The race is over once the finish has started the unlock or the retry.
        if (finishtrigger.GetComponent<finishtrigger>().raceover) return;

        counter = counter - 1 * Time.deltaTime;
        // With "F0" the shown text reads "0" once counter rounds to zero, so the run ends at about
        // 0.5 s left rather than at exactly 0.
        timeleft.text = counter.ToString("F0");

        if (counter <= 10)
        {
            timeleft.color = new Color(216.0f/255, 33.0f/255, 33.0f/255, 1f);
        }
            

        // adcount makes outoftime fire only once, and counter stays at 0.
        if (timeleft.text == "0")
        {
            player.transform.root.BroadcastMessage("controlableoff");
            if (adcount==0) 
            {
                adcount = 1;
                finishtrigger.BroadcastMessage("outoftime");
            }
            counter = 0;
        }
        
	}
}
