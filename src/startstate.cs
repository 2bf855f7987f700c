/*
 * Drives the start menu's three views: the title with its start button, the level buttons, and the
 * quit prompt. levelscreen switches from the title to the level buttons, and noquit switches from
 * the quit prompt back to the title. In Update, Escape goes back from the level buttons to the
 * title and opens the quit prompt from any other view.
 */
using UnityEngine;

public class startstate : MonoBehaviour {

    public GameObject title;
    public GameObject startbutton;
    public GameObject level1;
    public GameObject level2;
    public GameObject level3;

    public GameObject yes;
    public GameObject no;
    public GameObject quitimage;

    /// <summary>
    /// True only while the level buttons show. Update reads it to choose between going back and
    /// asking to quit.
    /// </summary>
    public bool levelscreenon;

	// Use this for initialization
	void Start () {
        level1.SetActive(false);
        level2.SetActive(false);
        level3.SetActive(false);

        yes.SetActive(false);
        no.SetActive(false);
        quitimage.SetActive(false);

        levelscreenon = false;
	}

    void levelscreen()
    {
        title.SetActive(false);
        startbutton.SetActive(false);
        level1.SetActive(true);
        level2.SetActive(true);
        level3.SetActive(true);
        levelscreenon = true;
    }

    /// <summary>
    /// Closes the quit prompt and restores the title; levelscreenon is already false, because the
    /// prompt only opens when it is false.
    /// </summary>
    void noquit()
    {
        yes.SetActive(false);
        no.SetActive(false);
        quitimage.SetActive(false);
        title.SetActive(true);
        startbutton.SetActive(true);
    }

	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (levelscreenon) 
            {

                level1.SetActive(false);
                level2.SetActive(false);
                level3.SetActive(false);
                levelscreenon = false;
                title.SetActive(true);
                startbutton.SetActive(true);
            }
            else if (levelscreenon == false)
            {
                level1.SetActive(false);
                level2.SetActive(false);
                level3.SetActive(false);
                levelscreenon = false;
                title.SetActive(false);
                startbutton.SetActive(false);
                yes.SetActive(true);
                no.SetActive(true);
                quitimage.SetActive(true);
            }
        }
	}
}
