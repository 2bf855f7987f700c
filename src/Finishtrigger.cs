/*
 * Ranks the colliders that enter this finish trigger and ends the race when the one named
 * truck-finishtrigger arrives. Start finds the gamestate object and hides the five result images.
 * Each entry freezes the entering hierarchy, then the finished counter gives it a place: first or
 * second starts the unlock sequence, third starts the retry sequence. The hole trigger sends
 * startretry and the timer sends outoftime, and both start the retry. Each sequence sets raceover,
 * shows an image, tries an ad and loads a scene.
 */
using UnityEngine;
using System.Collections;
/// <summary>
/// Finishtrigger
/// </summary>
public class finishtrigger : MonoBehaviour
{
    public GameObject gamestate;
    public string first;
    public string second;
    public string third;
    public LayerMask mask = -1;
    /// <summary>
    /// Next place to hand out, starting at 1. After the third arrival it is 4, and later entries
    /// only get the broadcasts.
    /// </summary>
    public float finished = 1;
    public GameObject firstimage;
    public GameObject secondimage;
    public GameObject thirdimage;
    public GameObject retry;
    public GameObject unlocked;
    public string levelname;
    // Set once the unlock or the retry has started; the timer stops then.
    public bool raceover;

    // Use this for initialization
    void Start()
    {
        gamestate = GameObject.FindGameObjectWithTag("gamestate");
        firstimage.SetActive(false);
        secondimage.SetActive(false);
        thirdimage.SetActive(false);
        retry.SetActive(false);
        unlocked.SetActive(false);
    }

    void OnTriggerEnter(Collider other)
    {
        Debug.Log(other.gameObject);
        // These messages are sent before the place check, so every entering collider's root loses
        // control, whatever its place.
        other.transform.root.BroadcastMessage("controlableoff");
        other.transform.root.BroadcastMessage("destroytrigger");
        if (finished == 1)
        {

            // Only this collider gets an image and a sequence; the others are only recorded by
            // name.
            if (other.gameObject.name == ("truck-finishtrigger"))
            {
                Debug.Log("first!");
                firstimage.SetActive(true);
                StartCoroutine(nextlevelunlocked());

            }
            first = other.gameObject.name;
            finished += 1;

        }
        else if (finished == 2)
        {
            if (other.gameObject.name == ("truck-finishtrigger"))
            {
                Debug.Log("Second!");
                secondimage.SetActive(true);
                StartCoroutine(nextlevelunlocked());
            }

            second = other.gameObject.name;

            finished += 1;

        }
        else if (finished == 3)
        {
            if (other.gameObject.name == ("truck-finishtrigger"))
            {

                thirdimage.SetActive(true);
                Debug.Log("Last!");
                StartCoroutine(retryimage());
            }
            third = other.gameObject.name;
            finished += 1;
        }

    }

    public void startretry()
    {
        StartCoroutine(retryimage());
    }

    public void outoftime()
    {
        StartCoroutine(retryimage());
    }
    /// <summary>
    /// With no ad ready nothing happens, and the calling sequence still loads its scene a second
    /// later.
    /// </summary>
    public void showad()
    {
        if (UnityEngine.Advertisements.Advertisement.IsReady())
        {
            UnityEngine.Advertisements.Advertisement.Show();
            StartCoroutine(resetlevel());
        }
    }

    public void timerend()
    {


    }

    IEnumerator resetlevel()
    {
        yield return new WaitForSeconds(2.0f);

        // Reset the level
        Application.LoadLevel(levelname);
    }

    /// <summary>
    /// It waits 2 s before the unlocked image, 2 s more before the ad, then 1 s before loading
    /// desert2, about 5 s after the finish.
    /// </summary>
    IEnumerator nextlevelunlocked()
    {
        raceover = true;
        yield return new WaitForSeconds(2.0f);
        unlocked.SetActive(true);
        yield return new WaitForSeconds(2.0f);
        showad();
        yield return new WaitForSeconds(1.0f);

        Application.LoadLevel("desert2");
    }

    IEnumerator retryimage()
    {
        raceover = true;
        yield return new WaitForSeconds(2.0f);
        retry.SetActive(true);
        yield return new WaitForSeconds(2.0f);
        showad();

        yield return new WaitForSeconds(1.0f);

        // Reset the level
        Application.LoadLevel(levelname);
    }


    // Update is called once per frame
    void Update()
    {

    }

}
