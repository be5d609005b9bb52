/*
 * Drives a level-select screen made of two button panels. At start it hides the first lock
 * overlays in lck according to the saved "glob" count, and unLocking, saved and off_lock hide
 * overlays according to the saved "Lock_F" value. Each level button writes a zero-based quest
 * index under "Quest" and then loads the "Loading" scene. Swip runs every frame from Update and
 * turns a horizontal mouse drag into the same panel switch that the Next and back buttons make.
 */
using UnityEngine;
using System.Collections;

public class Happy_level : MonoBehaviour {

public GameObject next_panal;//For next panal
public GameObject Back_panal;//for back panal


/// <summary>
/// Lock overlays, indexed from zero. Every method that hides them clears either a prefix or a
/// single entry, so their order in the inspector decides which ones disappear first.
/// </summary>
public GameObject[] lck;
public AudioClip button_sound;

/// <summary>
/// Pointer position where a press or touch began. Swip subtracts it from Scd_touch at release to
/// get the drag vector.
/// </summary>
private Vector2 Fst_touch;
private Vector2 Scd_touch;
	private Vector2 current_swip;

    public AnimationClip panal;
    public AnimationClip panal1;

    /// <summary>
    /// Copy of the saved "Lock_F" value, refreshed every frame in Update. In this class only the
    /// print in Start reads it.
    /// </summary>
    public int lock_;
	int counter=50;

	void Start () {
       
	// Number of levels already opened. The loop hides lck[0] to lck[a-1], so a value of 3 hides
	// three overlays. A missing key yields 0 and hides none, and a value above lck.Length throws
	// IndexOutOfRangeException before the print runs.
	int a=	PlayerPrefs.GetInt("glob");
		print ("a  :"+a);
        for(int i=0; i < a;i++)
            {
				lck[i].SetActive(false);
          }

		 

        // Start runs before the first Update, so this prints the inspector value of lock_, not the
        // saved one.
        print("getint.layerpppp" + lock_);
    }

	// Update is called once per frame
	void Update () {

        Swip();
        // Read every frame, so a new value written to "Lock_F" appears here on the next frame.
        lock_ = PlayerPrefs.GetInt("Lock_F");
    }




	/// <summary>
	/// Waits one second of scaled time, plays the click, stores quest 0 and loads "Loading". Le2 to
	/// Le10 repeat this with indexes 1 to 9, so level button N stores N-1.
	/// </summary>
	IEnumerator Le1(){
		yield return new WaitForSeconds (1f);
        GetComponent<AudioSource>().PlayOneShot(button_sound, 0.7f);
        PlayerPrefs.SetInt("Quest",0);

		Application.LoadLevel ("Loading");
	
	}
	/// <summary>
	/// Returns at once and leaves the delay to the coroutine. A second tap within that second
	/// starts another coroutine that also writes the key and loads the scene.
	/// </summary>
	public void L1(){
	
				StartCoroutine (Le1 ());

	}


    #region Happy_level
    IEnumerator Le2()
    {
        yield return new WaitForSeconds(1f);
        GetComponent<AudioSource>().PlayOneShot(button_sound, 0.7f);
        PlayerPrefs.SetInt("Quest", 1);
        Application.LoadLevel("Loading");

    }
    /// <summary>
    /// Unlike the other handlers, this stores quest 1 and loads "Loading" in the same call, with no
    /// delay and no click sound.
    /// </summary>
    public void L2()
    {
        print("L2");
        StopCoroutine(Le2());
        PlayerPrefs.SetInt("Quest", 1);
        Application.LoadLevel("Loading");
	}
    #endregion

    IEnumerator Le3(){
		yield return new WaitForSeconds (1f);
        GetComponent<AudioSource>().PlayOneShot(button_sound, 0.7f);
        PlayerPrefs.SetInt("Quest", 2);
        Application.LoadLevel ("Loading");

	}
	public void L3(){

                StartCoroutine(Le3());
    }
	IEnumerator Le4(){
		yield return new WaitForSeconds (1f);
        GetComponent<AudioSource>().PlayOneShot(button_sound, 0.7f);
        PlayerPrefs.SetInt("Quest", 3);
        Application.LoadLevel ("Loading");

	}
	public void L4(){
				StartCoroutine (Le4());
	
	}
	IEnumerator Le5(){
		yield return new WaitForSeconds (1f);
        PlayerPrefs.SetInt("Quest", 4);
        Application.LoadLevel ("Loading");
        GetComponent<AudioSource>().PlayOneShot(button_sound, 0.7f);
    }
	public void L5(){
				StartCoroutine (Le5());
	
	}
	IEnumerator Le6(){
		yield return new WaitForSeconds (1f);
        PlayerPrefs.SetInt("Quest", 5);
        Application.LoadLevel ("Loading");
        GetComponent<AudioSource>().PlayOneShot(button_sound, 0.7f);
    }
	public void L6(){
				StartCoroutine (Le6());
	
	}
	IEnumerator Le7(){
		yield return new WaitForSeconds (1f);
        PlayerPrefs.SetInt("Quest", 6);
        Application.LoadLevel ("Loading");
        GetComponent<AudioSource>().PlayOneShot(button_sound, 0.7f);
    }
	public void L7(){
				StartCoroutine (Le7());
    }
	IEnumerator Le8(){
		yield return new WaitForSeconds (1f);
        GetComponent<AudioSource>().PlayOneShot(button_sound, 0.7f);
        PlayerPrefs.SetInt("Quest", 7);
        Application.LoadLevel("Loading");
        // Runs after the load request and hides Lock_F+1 overlays, following the cases in
        // off_lock.
        off_lock();
	}
	public void L8(){
		
			StartCoroutine (Le8());
	}
	IEnumerator Le9(){
		yield return new WaitForSeconds (1f);
        GetComponent<AudioSource>().PlayOneShot(button_sound, 0.7f);
        PlayerPrefs.SetInt("Quest", 8);
        Application.LoadLevel ("Loading");
    }
	public void L9(){
	
				StartCoroutine (Le9());  
	}
	IEnumerator Le10(){
		yield return new WaitForSeconds (1f);
        GetComponent<AudioSource>().PlayOneShot(button_sound, 0.7f);
        PlayerPrefs.SetInt("Quest", 9);
        Application.LoadLevel ("Loading");
    }
	public void L10(){
				StartCoroutine (Le10());
		
	}
   
	/// <summary>
	/// Swaps the panels directly, without setting the Animator flags that Swip sets.
	/// </summary>
	public void Next(){
        GetComponent<AudioSource>().PlayOneShot(button_sound, 0.7f);
        Back_panal.SetActive(false);
		next_panal.SetActive (true);




    }
	public void back(){
        GetComponent<AudioSource>().PlayOneShot(button_sound, 0.7f);
        Back_panal.SetActive(true);
		next_panal.SetActive (false);
	
	}

	/// <summary>
	/// Hides a single overlay: a Lock_F value of N clears only lck[N-1], so 4 clears lck[3] and
	/// leaves lck[0] to lck[2] as they were. Values outside 1 to 9 match no case and change
	/// nothing. Each test reads PlayerPrefs again.
	/// </summary>
	public void unLocking(){
		print ("unlocking called");
		if(PlayerPrefs.GetInt("Lock_F") == 1){
			lck [0].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Lock_F") == 2){
			lck [1].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Lock_F") == 3){
			lck [2].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Lock_F") == 4){
			lck [3].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Lock_F") == 5){
			lck [4].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Lock_F") == 6){
			lck [5].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Lock_F") == 7){
			lck [6].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Lock_F") == 8){
			lck [7].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Lock_F") == 9){
			lck [8].SetActive (false);
		}

	}
	/// <summary>
	/// Hides overlays cumulatively: value N clears lck[0..N-1], so 9 needs nine entries.
	/// </summary>
	public void saved(){

		if(PlayerPrefs.GetInt("Lock_F") == 1){
			lck [0].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Lock_F") == 2){
			lck [0].SetActive (false);
			lck [1].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Lock_F") == 3){
			lck [0].SetActive (false);
			lck [1].SetActive (false);
			lck [2].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Lock_F") == 4){
			lck [0].SetActive (false);
			lck [1].SetActive (false);
			lck [2].SetActive (false);
			lck [3].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Lock_F") == 4){
			for (int i = 0; i < 4; i++) {
				lck [i].SetActive (false);
			}
		}
		// From value 5 onward, the same prefix rule is written as a loop bounded by N.
		if(PlayerPrefs.GetInt("Lock_F") == 5){
			for (int i = 0; i < 5; i++) {
				lck [i].SetActive (false);
			}
		}
		if(PlayerPrefs.GetInt("Lock_F") == 6){
			for (int i = 0; i < 6; i++) {
				lck [i].SetActive (false);
			}
		}
		if(PlayerPrefs.GetInt("Lock_F") == 7){
			for (int i = 0; i < 7; i++) {
				lck [i].SetActive (false);
			}
		}
		if(PlayerPrefs.GetInt("Lock_F") == 8){
			for (int i = 0; i < 8; i++) {
				lck [i].SetActive (false);
			}
		}
		if(PlayerPrefs.GetInt("Lock_F") == 9){
			for (int i = 0; i < 9; i++) {
				lck [i].SetActive (false);
			}
		}

	}

	/// <summary>
	/// Reaches one entry further than saved: value N hides lck[0] through lck[N]. So 0 hides one
	/// overlay and 9 hides ten, which requires lck to hold at least ten entries. Negative or larger
	/// values match nothing.
	/// </summary>
	public void off_lock(){

		if(PlayerPrefs.GetInt("Lock_F") == 0){
			print("offlock1");
			lck [0].gameObject.SetActive (false);
		}
		if(PlayerPrefs.GetInt("Lock_F") == 1){
			lck [0].gameObject.SetActive (false);
			lck [1].gameObject.SetActive (false);
		}
		if(PlayerPrefs.GetInt("Lock_F") == 2){
			lck [0].gameObject.SetActive (false);
			lck [1].gameObject.SetActive (false);
			lck [2].gameObject.SetActive (false);
		}
		if(PlayerPrefs.GetInt("Lock_F") == 3){
			lck [0].gameObject.SetActive (false);
			lck [1].gameObject.SetActive (false);
			lck [2].gameObject.SetActive (false);
			lck [3].gameObject.SetActive (false);
		}
		if(PlayerPrefs.GetInt("Lock_F") == 4){
			lck [0].gameObject.SetActive (false);
			lck [1].gameObject.SetActive (false);
			lck [2].gameObject.SetActive (false);
			lck [3].gameObject.SetActive (false);
			lck [4].gameObject.SetActive (false);
		}
		if(PlayerPrefs.GetInt("Lock_F") == 5){
			lck [0].gameObject.SetActive (false);
			lck [1].gameObject.SetActive (false);
			lck [2].gameObject.SetActive (false);
			lck [3].gameObject.SetActive (false);
			lck [4].gameObject.SetActive (false);
			lck [5].gameObject.SetActive (false);
		}
		if(PlayerPrefs.GetInt("Lock_F") == 6){
			lck [0].gameObject.SetActive (false);
			lck [1].gameObject.SetActive (false);
			lck [2].gameObject.SetActive (false);
			lck [3].gameObject.SetActive (false);
			lck [4].gameObject.SetActive (false);
			lck [5].gameObject.SetActive (false);
			lck [6].gameObject.SetActive (false);
		}
		if(PlayerPrefs.GetInt("Lock_F") == 7){
			lck [0].gameObject.SetActive (false);
			lck [1].gameObject.SetActive (false);
			lck [2].gameObject.SetActive (false);
			lck [3].gameObject.SetActive (false);
			lck [4].gameObject.SetActive (false);
			lck [5].gameObject.SetActive (false);
			lck [6].gameObject.SetActive (false);
			lck [7].gameObject.SetActive (false);
		}
		if(PlayerPrefs.GetInt("Lock_F") == 8){
			lck [0].gameObject.SetActive (false);
			lck [1].gameObject.SetActive (false);
			lck [2].gameObject.SetActive (false);
			lck [3].gameObject.SetActive (false);
			lck [4].gameObject.SetActive (false);
			lck [5].gameObject.SetActive (false);
			lck [6].gameObject.SetActive (false);
			lck [7].gameObject.SetActive (false);
			lck [8].gameObject.SetActive (false);
		}
		if(PlayerPrefs.GetInt("Lock_F") == 9){
			lck [0].gameObject.SetActive (false);
			lck [1].gameObject.SetActive (false);
			lck [2].gameObject.SetActive (false);
			lck [3].gameObject.SetActive (false);
			lck [4].gameObject.SetActive (false);
			lck [5].gameObject.SetActive (false);
			lck [6].gameObject.SetActive (false);
			lck [7].gameObject.SetActive (false);
			lck [8].gameObject.SetActive (false);
			lck [9].gameObject.SetActive (false);
		}

	}

    /// <summary>
    /// The touch branch records a normalized drag on release but does not act on it. Panel
    /// switching happens only in the mouse branch.
    /// </summary>
    public void Swip()
    {
        if (Input.touches.Length > 0)
        {
            Touch t = Input.GetTouch(0);
            if (t.phase == TouchPhase.Began)
            {
                Fst_touch = new Vector2(t.position.x, t.position.y);
            }
            if (t.phase == TouchPhase.Ended)
            {
                Scd_touch = new Vector2(t.position.x, t.position.y);
                current_swip = new Vector3(Scd_touch.x - Fst_touch.x, Scd_touch.y - Fst_touch.y);
                //Normalizing swip.
                current_swip.Normalize();
            }
        }
        if (Input.GetMouseButtonDown(0))
        {
            Fst_touch = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        }
        if (Input.GetMouseButtonUp(0))
        {
            Scd_touch = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            // A drag counts as horizontal when its unit vector has |y| below 0.5, which means
            // within 30 degrees of the x axis. Example: a press at (500,300) released at (200,320)
            // gives (-300,20), normalized to about (-0.998,0.067), so it is a left swipe. A drag
            // of (-100,-100) normalizes to (-0.707,-0.707), fails the y test and does nothing.
            current_swip = new Vector3(Scd_touch.x - Fst_touch.x, Scd_touch.y - Fst_touch.y);
            //Normalizing swip.
            current_swip.Normalize();

            //swip left
            if (current_swip.x < 0 && current_swip.y > -0.5f && current_swip.y < 0.5f)
            {
                // The "next" flag is set on every left swipe, but the panels swap only while the
                // first panel is the one showing.
                next_panal.GetComponent<Animator>().SetBool("next", true);

                if (Back_panal.activeSelf == true)
                {
                    Back_panal.SetActive(false);
                    next_panal.SetActive(true);
                }
            }

            //swip right
            if (current_swip.x > 0 && current_swip.y > -0.5f && current_swip.y < 0.5f)
            {
                // Mirror of the left case. A click with no movement normalizes to (0,0), fails
                // both x tests and switches nothing.
                Back_panal.GetComponent<Animator>().SetBool("back", true);

                if (next_panal.activeSelf == true)
                {
                    Back_panal.SetActive(true);
                    next_panal.SetActive(false);
                }
            }
        }
    }
    IEnumerator next()
        {
       
        yield return new WaitForSeconds(1);
    }
    IEnumerator bck()
    {

        yield return new WaitForSeconds(1);
           
    }
}
