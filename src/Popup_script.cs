/*
 * Runs the in-game popups around a quest: the task, pause, info, win, fail, rate-us and end
 * panels. Opening a popup freezes play by setting Time.timeScale to 0, and closing one sets it
 * back to 1, so each open needs its matching close. Quest text comes from the quest_fisrt
 * component on the same GameObject, and gameplay.count selects which entry of the player and
 * camera arrays is used. On Android device builds, pausing, resetting and restarting first try to
 * show an interstitial ad.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using ChartboostSDK;

    public class Popup_script : MonoBehaviour
    {
	public Text task_info;
    public Text task_I;
    /// <summary>
    /// Spawn index drawn with the integer Random.Range(-1,3), whose upper bound is excluded, so it
    /// is -1, 0, 1 or 2. The value -1 matches no branch and leaves the player where it is.
    /// </summary>
    int pos_i;
    public Image img;
    public GameObject end;


    public GameObject robo_cam;

    StatusC SC;
    public GameObject task_popup;
    public GameObject winpanal;
    /// <summary>
    /// Indexed by gameplay.count, like rota_cam, rota_cam_car and Player_bike, so each of these
    /// arrays needs an entry for every value that count can take.
    /// </summary>
    public GameObject[] player;
    public GameObject paused_pop;
	public GameObject failed;
	public GameObject[]pos;
	public GameObject info;


	public GameObject[] Player_bike;
	public GameObject[] rota_cam ;
    public GameObject[] rota_cam_car;
    public GameObject main_cam;
    public GameObject[] main_cam_car;
	public GameObject rate_us;

    public AudioClip but;
    public AudioClip success;
    public AudioClip failer;

    public bool SS;

    public bool Cam_zoom;
    public bool Car_cam_zoom;


        /// <summary>
        /// The fade runs over 0.9 seconds with ignoreTimeScale set, so it proceeds even while play
        /// is frozen. The following WaitForSeconds uses scaled time and does not finish while
        /// Time.timeScale is 0.
        /// </summary>
        IEnumerator SEE()
        {

            img.GetComponent<Image>().CrossFadeAlpha(0, 0.9f, true);
            yield return new WaitForSeconds(1);
            print("COO_SEE");
            Destroy(img);
        img.enabled = false;

    }

        void Start()
        {
        end.SetActive(false);
        
        rate_us.SetActive(false);
		failed.SetActive (false);
        paused_pop.SetActive(false);
        Screen.lockCursor = false;
        winpanal.SetActive(false);
		info.gameObject.SetActive (false);
        pos_i = Random.Range(-1, 3);
       

        // Requires quest_fisrt on this GameObject, with Qid a valid index into AllQ. Both texts
        // show the same statement.
        task_I.text = GetComponent<quest_fisrt>().AllQ[GetComponent<quest_fisrt>().Qid].Statement.ToString();
        task_info.text = GetComponent<quest_fisrt>().AllQ[GetComponent<quest_fisrt>().Qid].Statement.ToString();

		// Turns off the current player's orbit cameras at start; rotation and Rotation_car_cam
		// later move them.
		rota_cam[gameplay.count].SetActive (false);
        rota_cam_car[gameplay.count].SetActive(false);
        SS = false;
        postion();
        StartCoroutine(SEE());
        }

        void Update()
        {
            // Only the frame PAUSE goes down opens the popup and its ad.
            if (CFInput.GetButtonDown("PAUSE"))
            {
                pausedpop_open();
            }
        }

        /// <summary>
        /// Closes the opening task popup and unfreezes play. The Chartboost request at the
        /// HomeScreen location is made on every platform, unlike the Android-only ads elsewhere.
        /// </summary>
        public void popup_close()
        {
        Chartboost.showInterstitial       (CBLocation.HomeScreen);
        GetComponent<AudioSource>().PlayOneShot       (but, 0.9f);
            task_popup.SetActive(false);
            Time.timeScale = 1;
        }

        /// <summary>
        /// Ad order: Heyzap if one is loaded, otherwise AdMob if ready, otherwise none. Only an
        /// Android device, not the editor, tries ads; the popup opens and play freezes in every
        /// case.
        /// </summary>
        public void pausedpop_open()
        {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (!Application.isEditor)
            {
                if (Heyzap.HZInterstitialAd.IsAvailable())
                {
                    Heyzap.HZInterstitialAd.Show();
                  
                }
                
                else if (admob.Admob.Instance().isInterstitialReady())
                {
                    admob.Admob.Instance().showInterstitial();
                   
                }

            }
        }
            paused_pop.SetActive(true);
            Time.timeScale = 0;
        }

        public void pausepop_close()
        {
            paused_pop.SetActive(false);
            Time.timeScale = 1;
        }

        /// <summary>
        /// Stores the current Qid under "Quest", calls QuestGetter(true), and only then reads
        /// AllQ[Qid], so both texts show whatever Qid holds after that call. Play stays frozen with
        /// the task popup open until popup_close runs.
        /// </summary>
        public void winclosebuttom()
        {
		
		PlayerPrefs.SetInt("Quest",GetComponent<quest_fisrt>().Qid);
		SC = FindObjectOfType(typeof(StatusC)) as StatusC;

		pos_i = Random.Range(-1,3);
		GetComponent<quest_fisrt> ().QuestExpShown=0;
            Time.timeScale = 0;
            winpanal.SetActive(false);
            GetComponent<quest_controlar>().QuestGetter(true);
            task_info.text = GetComponent<quest_fisrt>().AllQ[GetComponent<quest_fisrt>().Qid].Statement.ToString();
            task_I.text = GetComponent<quest_fisrt>().AllQ[GetComponent<quest_fisrt>().Qid].Statement.ToString();
            task_popup.gameObject.SetActive(true);


		// Example: pos_i 1 moves the player to pos[1] and, if the object is tagged "Player", sets
		// its mana and health to their maxima. These branches need pos to hold at least three
		// entries.
		if (pos_i==0) {
			player[gameplay.count].transform.position = pos [pos_i].transform.position;
			if (player[gameplay.count].gameObject.tag == "Player") {
				print(player[gameplay.count].GetComponent<StatusC> ().mana);
				player[gameplay.count].GetComponent<StatusC> ().mana = player[gameplay.count].GetComponent<StatusC> ().maxMana;
				player[gameplay.count].GetComponent<StatusC> ().health = player[gameplay.count].GetComponent<StatusC> ().maxHealth;
			}
		}
		if (pos_i==1) {
			player[gameplay.count].transform.position = pos [pos_i].transform.position;
			if (player[gameplay.count].gameObject.tag == "Player") {
				print(player[gameplay.count].GetComponent<StatusC> ().mana);
				player[gameplay.count].GetComponent<StatusC> ().mana = player[gameplay.count].GetComponent<StatusC> ().maxMana;
				player[gameplay.count].GetComponent<StatusC> ().health = player[gameplay.count].GetComponent<StatusC> ().maxHealth;
				print ("mena pos_i 1"+SC.mana);
		}
		}
		if (pos_i==2) {
			player[gameplay.count].transform.position = pos [pos_i].transform.position;
			if (player[gameplay.count].gameObject.tag == "Player") {
				print(player[gameplay.count].GetComponent<StatusC> ().mana);
				player[gameplay.count].GetComponent<StatusC> ().mana = player[gameplay.count].GetComponent<StatusC> ().maxMana;
				player[gameplay.count].GetComponent<StatusC> ().health = player[gameplay.count].GetComponent<StatusC> ().maxHealth;
			}
			// postion below draws a fresh index, so the player can be moved a second time in this
			// call.
			pos_i = 0;
		}
		postion ();
        }


	/// <summary>
	/// Placement shared by Start and winclosebuttom. Stats are refilled only on objects tagged
	/// "Player", read from their own StatusC rather than from SC.
	/// </summary>
	public void postion()
	{
		SC = FindObjectOfType(typeof(StatusC)) as StatusC;

		pos_i = Random.Range(-1,3);
		GetComponent<quest_fisrt> ().QuestExpShown=0;
		if (pos_i==0) {
			player[gameplay.count].transform.position = pos [pos_i].transform.position;
			if (player[gameplay.count].gameObject.tag == "Player") {
				player[gameplay.count].GetComponent<StatusC> ().mana = player[gameplay.count].GetComponent<StatusC> ().maxMana;
				player[gameplay.count].GetComponent<StatusC> ().health = player[gameplay.count].GetComponent<StatusC> ().maxHealth;
			}
		}
		if (pos_i==1) {
			player[gameplay.count].transform.position = pos [pos_i].transform.position;
			if (player[gameplay.count].gameObject.tag == "Player") {
				player[gameplay.count].GetComponent<StatusC> ().mana = player[gameplay.count].GetComponent<StatusC> ().maxMana;
				player[gameplay.count].GetComponent<StatusC> ().health = player[gameplay.count].GetComponent<StatusC> ().maxHealth;
		}
		}
		if (pos_i==2) {
			player[gameplay.count].transform.position = pos [pos_i].transform.position;
			if (player[gameplay.count].gameObject.tag == "Player") {
				player[gameplay.count].GetComponent<StatusC> ().mana = player[gameplay.count].GetComponent<StatusC> ().maxMana;
				player[gameplay.count].GetComponent<StatusC> ().health = player[gameplay.count].GetComponent<StatusC> ().maxHealth;
			}
			pos_i = 0;
		}
	}

        public void home()
        {
        GetComponent<AudioSource>().PlayOneShot(but, 0.9f);
        admob.Admob.Instance().removeBanner ("defaultBanner");
            Application.LoadLevel("mainmenu");
        }

       /// <summary>
       /// Tries AdMob first and shows Heyzap when AdMob has nothing ready, the reverse of the order
       /// in pausedpop_open, then reloads "MainScene".
       /// </summary>
       public void reset()
        {
        GetComponent<AudioSource>().PlayOneShot(but, 0.9f);
		
        if(Application.platform == RuntimePlatform.Android)
        {
            if(!Application.isEditor)
            {
                if (admob.Admob.Instance().isInterstitialReady())
                {
                    admob.Admob.Instance().showInterstitial();
                }
                else
                {
                    Heyzap.HZInterstitialAd.Show();

                }
            }
        }

            Application.LoadLevel("MainScene");
	
        }

        /// <summary>
        /// dely only waits two seconds and fail does not wait on it, so the fail popup appears and
        /// play freezes within this call.
        /// </summary>
        public void fail()
        {
        GetComponent<AudioSource>().PlayOneShot       (failer, 0.9f);
       StartCoroutine (dely());
        failed.SetActive(true);
        Time.timeScale = 0f;
    }

        public void failpop_close()
        {
            failed.SetActive(false);
            Time.timeScale = 1;
    }

        public void inform()
        {
        GetComponent<AudioSource>().PlayOneShot(but, 0.9f);
        info.SetActive(true);
        task_I.text = GetComponent<quest_fisrt>().AllQ[GetComponent<quest_fisrt>().Qid].Statement.ToString();

        Time.timeScale = 0;
        }

        public void inform_off()
        {
        GetComponent<AudioSource>().PlayOneShot       (but, 0.9f);
            info.SetActive(false);
            Time.timeScale = 1;
        }

		public void rotation()
		{
		StartCoroutine (zom());
			StartCoroutine (rotCam());
		}
    public void Rotation_car_cam()
    {
        StartCoroutine(Car_zom());
        StartCoroutine(Rot_cam_car());
    }
    /// <summary>
    /// One zoom step per call: when Car_cam_zoom is set, the field of view drops by 0.5 degrees and
    /// the flag clears one scaled second later. Calls made within that second zoom again.
    /// </summary>
    IEnumerator Car_zom()
    {
        if (Car_cam_zoom == true)
        {
            rota_cam_car[gameplay.count].GetComponent<Camera>().fieldOfView = rota_cam_car[gameplay.count].GetComponent<Camera>().fieldOfView - 0.5f;
            yield return new WaitForSeconds(1f);
            Car_cam_zoom = false;
        }
    }

    /// <summary>
    /// After 1.5 scaled seconds, aims the car camera at the bike and orbits it once by 50 ×
    /// deltaTime degrees about world up. At 60 frames per second, that is about 0.83 degrees.
    /// </summary>
    IEnumerator Rot_cam_car()
    {
        
        yield return new WaitForSeconds (1.5f);
        rota_cam_car[gameplay.count].transform.LookAt(Player_bike[gameplay.count].transform.position);
		rota_cam_car[gameplay.count].transform.RotateAround (Player_bike[gameplay.count].transform.position, Vector3.up, 50 * Time.deltaTime);
	}

	IEnumerator dely()
	{

		yield return new WaitForSeconds(2);
	}

	IEnumerator rotCam()
	{
		yield return new WaitForSeconds (1.5f);
		rota_cam [gameplay.count].transform.LookAt (player[gameplay.count].transform.position);
		rota_cam [gameplay.count].transform.RotateAround (player[gameplay.count].transform.position, Vector3.up, 50 * Time.deltaTime);
	}

	IEnumerator zom()
	{
        if(Cam_zoom == true)
        {
            rota_cam[gameplay.count].GetComponent<Camera>().fieldOfView = rota_cam[gameplay.count].GetComponent<Camera>().fieldOfView - 0.6f;
            yield return new WaitForSeconds(1f);
            Cam_zoom = false;
        }
		
	}

	public void rtu_off()
        {
        GetComponent<AudioSource>().PlayOneShot       (but, 0.9f);
        rate_us.gameObject.SetActive(false);
        }

        public void Rateus()
        {
            rate_us.SetActive(false);
        GetComponent<AudioSource>().PlayOneShot       (but, 0.9f);

    Application.OpenURL("market://details?id="+Adpack.PACKAGE_NAME);
    }

        /// <summary>
        /// Uses the same ad order as reset, but falls back to a StartApp splash instead of Heyzap.
        /// SS is set on this instance just before the scene loads.
        /// </summary>
        public void restart()
        {

        GetComponent<AudioSource>().PlayOneShot(but, 0.9f);

        if (Application.platform == RuntimePlatform.Android)
        {
            if (!Application.isEditor)
            {
                if (admob.Admob.Instance().isInterstitialReady())
                {
                    admob.Admob.Instance().showInterstitial();
                }
                else
                {
                    StartApp.StartAppWrapper.showSplash();

                }
            }
        }
        SS = true;
        print(SS);

        Application.LoadLevel("MainScene");
    }

    public void end_off()
    {
        end.SetActive(false);
    }

}
