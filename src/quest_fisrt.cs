using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using admob;
using StartApp;
using Heyzap;

public class quest_fisrt : MonoBehaviour {

	/// <summary>
	/// Edited per quest in the Inspector. Quest_ is used as an AllQ index, so it must be within the
	/// array length.
	/// </summary>
	[System.Serializable]//var of allquest class
	public class allquest
	
	{
		public GameObject target;//target for collider
		public int QuestExp;//Do it har quest with the super int
		public string Statement;//statment of quest
		public Text counter;//quest exp on canvas display 
		public int Quest_;//quest no.																	
		public Text EP;//display qust exp  of the quest
		public int Lock_k;//for walking into new level or continue in the cr as of the persuing quest no.
		
		public int zone_emeny;//to on zone enemy according to the quest
	}
    //for checking if the quest is killed or not
	public int QuestExpShown;//task stat completion
	//variable of quest_fisrt
	public quest_fisrt Qf;
	//id of the player for changing the task with persuing points
	public int Qid;
	//copy of bike stand func so that when robo appear and bike is stod then camera if zoom 
	bool roti_cam;
	bool roti_cam_car;
	public GameObject[] ply;
	public Animator anim;
	Happy_level HL;
	public quest_controlar QC;
	public moving MO;
	public AudioClip Suc;
	//lock mechanics
	public int Lock_F;//Lock initially 0
	
	
	public int glob;//add to playerprefs to continue from flat no that the user have reach and feliure not ot locked
	public InterstitialAdTest fbads;//Facebook Ads obj to reduce loading time
	
	/// <summary>
	/// targetKilled handles Qid 0–9, one entry each.
	/// </summary>
	public allquest[] AllQ = new allquest[10];//initialisation of the class
	
	

	void Start () {
	fbads = FindObjectOfType(typeof(InterstitialAdTest)) as InterstitialAdTest;
	
		
		// Lock_F is reset to 0 on every scene start.
		PlayerPrefs.SetInt("Lock_F",(0));//freeze the player obj
		
		
		
		MO = FindObjectOfType(typeof(moving)) as moving;
		
		QC=this.GetComponent<quest_controlar>();
		
		QC.zone_enemy[1].SetActive(true);
		
		anim=this.GetComponent<Animator>();
		
		
		Screen.orientation=ScreenOrientation.LandscapeLeft;
		
		this.GetComponent<Popup_script>().task_popup.gameObject.SetActive(true);//initial popup for showing the intial name of the obj displayed
		
		HL= FindObjectOfType(typeof(Happy_level)) as Happy_level;
		
		
		
		
		// GetInt returns 0 when "Quest" was never saved, so a fresh install starts at quest 0.
		startQuest(PlayerPrefs.GetInt("Quest"));
		
		
		// Ad SDKs are set up only on an Android device, never in the editor. Add1–Add5 check the
		// same condition.
		if(Application.platform == RuntimePlatform.Android && !Application.isEditor){
		

		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");	
	      //banner Add
	     Admob.Instance().removeBanner("defaultBanner");
	   Admob.Instance().initAdmob(Adpack.AD_MOB_ID, Adpack.AD_MOB_INTERSTITIAL_ID);
	Admob.Instance().showBannerRelative(AdSize.SmartBanner, AdPosition.TOP_CENTER, 0,"defaultBanner");
		
		//HeyZap Ads
		
		HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		
		Admob.Instance().loadInterstitial();
		
		//for heyzap loading the intersital obj even without the call
		
		HZInterstitialAd.fetch("default");
		
		fbads.LoadInterstitial();
		
		//for startapp Ads loding even without the call
		
			StartAppWrapper.init();
			StartAppWrapper.loadAd();
		}
		
		
	}
	
	public void startQuest(int questNum) {
		
		this.GetComponent<quest_controlar>().zones();
		
		// From here on, the texts and lookups use Qid, not questNum.
		Qid = AllQ[questNum].Quest_; 

		//getting the system mouse curser
		Screen.lockCursor = false;
		QuestExpShown = 0;
		
		//display text
		AllQ[Qid].counter.text = AllQ[Qid].QuestExp.ToString();

	
	
		AllQ[Qid].EP.text = QuestExpShown.ToString();
		
		//intial popup
		this.GetComponent<Popup_script>().task_popup.gameObject.SetActive(true);
		//restricting robo to move
	    Time.timeScale=0;
		
		Qf=this.GetComponent<quest_fisrt>();
		StartCoroutine(maincamFault());
	}
	
	
	
	
	IEnumerator maincamFault(){
		yield return new WaitForSeconds(1);
		// GameObject.Find returns only active objects, and it matches the spawned clone's exact
		// name.
		GameObject mainCamKhota = GameObject.Find("MainCamC(Clone)");
			    if(mainCamKhota)
			    {
					mainCamKhota.SetActive(false);
				}
		
	}
	
	///functions for adds executtion
	IEnumerator Add1(){
		yield return new WaitForSeconds(1.5f);
		
		if(Application.platform == RuntimePlatform.Android && !Application.isEditor){

		if(Advertisement.IsReady()){
			
			Advertisement.Show();
	}
		else{
		
		StartAppWrapper.showSplash();
		
		}
		}
	}
	
	IEnumerator Add2(){
		yield return new WaitForSeconds(1.5f);
		
		if(Application.platform == RuntimePlatform.Android && !Application.isEditor){
		
		fbads.ShowInterstitial();
		}
	}
	
	
	
	IEnumerator Add3(){
		yield return new WaitForSeconds(1.5f);
		
		if(Application.platform == RuntimePlatform.Android && !Application.isEditor){

		if(Advertisement.IsReady()){
			
			Advertisement.Show();
	}
		else{
		
		StartAppWrapper.showSplash();
		
		}
		}
	}
	
	
	IEnumerator Add4(){
		yield return new WaitForSeconds(1.5f);
		
		if(Application.platform == RuntimePlatform.Android && !Application.isEditor){

		if(Advertisement.IsReady()){
			
			Advertisement.Show();
	}
		else{
		
			HZInterstitialAd.Show();
			
		}
		}
		
		}
	
	IEnumerator Add5(){
		yield return new WaitForSeconds(1.5f);
		
		if(Application.platform == RuntimePlatform.Android && !Application.isEditor){
		
		fbads.ShowInterstitial();
		}
		
		}
	
	

	
	// Update is called once per frame
	void Update () {
	
	//updating the react value in the gui
	
	if(this.GetComponent<Popup_script>().SS && Qid>0)
	{
		print("Update may qid"+this.GetComponent<Popup_script>().SS);
		// Lowers Qid once for each time SS is set, never below 0, the first AllQ index.
		Qid=Qid-1;
		this.GetComponent<Popup_script>().SS=false;
	}
		AllQ[Qid].counter.text = AllQ[Qid].QuestExp.ToString();

	
	
		AllQ[Qid].EP.text = QuestExpShown.ToString();
		
		//just to check
		if(Input.GetKeyDown(KeyCode.X)){
		
		print (Qid);
		//killing emeny in the quest
		StartCoroutine(win());
		}
		
		// The shown count is capped at the target. Example: QuestExp 60 with 80 shown becomes 60.
		if (AllQ[Qid].QuestExp < QuestExpShown) {
			
			QuestExpShown = AllQ[Qid].QuestExp;
			
		}
		
		//if player.trasfor status then moving the bike to robo delayed so that the move is actually on bike
		if(roti_cam){
			
			this.GetComponent<Popup_script>().rotation();
			
		}
		
		if(roti_cam_car){
			
			this.GetComponent<Popup_script>().Rotation_car_cam();
			
		}
		
	
	
	}

	//for the collision of the tagged objetc the quest will try to accomplish
	public void objective() {
		
		if(!AllQ[Qid].target){
			
			print("please assign targets  ");
		}
		
		else if (AllQ[Qid].target.gameObject.tag == "emeny") {
			
			// Each enemy hit adds 20. Example: QuestExp 100 needs five hits.
			QuestExpShown = QuestExpShown + 20;
			
			}
		
		
		
		
			
		}
		
	public void OnTriggerEnter(Collider other) {
		
		
	}

	
	//on kill for updatinmg the status and call for task completion after all ads and sounds and switch to the next game scene
	 public void targetKilled(){
		
		
		// Setting the count to the target first makes every >= test below pass for Qid 0–9. Each
		// quest mainly differs in which ad routine it starts.
		QuestExpShown = AllQ[Qid].QuestExp;
		
		if(Qid==0 && QuestExpShown >= AllQ[Qid].QuestExp)
			{
				
				cle();
				
				StartCoroutine(Add1());
				
				// wiat delays only itself. win still starts in this same frame.
				StartCoroutine(wiat());
				StartCoroutine(win());
				
			}
			
			if(Qid==1 && QuestExpShown >= AllQ[Qid].QuestExp)
			{
				
				
				cle();
				
				StartCoroutine(Add2());
				
				StartCoroutine(wiat());
				StartCoroutine(win());
				
			}
			
			if(Qid==2 && QuestExpShown >= AllQ[Qid].QuestExp)
			{
				
				cle();
				//quest 3
				StartCoroutine(Add3());
				StartCoroutine(wiat());
				StartCoroutine(win());
				// The rate prompt appears only after quest 2.
				this.GetComponent<Popup_script>().rate_us.gameObject.SetActive(true);
				
				
				
				
			}
			
			if(Qid==3 && QuestExpShown >= AllQ[Qid].QuestExp)
			{
				
				
				cle();
			
				StartCoroutine(Add4());
				StartCoroutine(win());
				
				
			}
			
		
		
			
			if(Qid==4 && QuestExpShown >= AllQ[Qid].QuestExp)
			{
				
				
				cle();
				
				StartCoroutine(Add5());
				//quest 5
				StartCoroutine(win());
				
				
				
			}
			
			
			if(Qid==5 && QuestExpShown >= AllQ[Qid].QuestExp)
			{
				
				
				cle();
				
	
				StartCoroutine(Add1());
				
			StartCoroutine(win());
				
				
				
			}
			
			
			
			
			if(Qid==6 && QuestExpShown >= AllQ[Qid].QuestExp)
			{
				
				
				cle();
				//quest 7
				StartCoroutine(Add2());
				
				StartCoroutine(win());
				
				
			}
			
			if(Qid==7 && QuestExpShown >= AllQ[Qid].QuestExp)
			{
				
				
				cle();
				//quest 8
				StartCoroutine(Add3());
				
				StartCoroutine(win());
			}
			
			if(Qid==8 && QuestExpShown >= AllQ[Qid].QuestExp)
			{
				
				
				cle();
				//quest 9
				StartCoroutine(Add4());
				
				
				StartCoroutine(win());
				
			}
			
				if(Qid==9 && QuestExpShown >= AllQ[Qid].QuestExp)
			{
				
				
				cle();
				//game finsh achievement
				
				
				this.GetComponent<Popup_script>().end.gameObject.SetActive(true);
				
				
				StartCoroutine(win());
				
				Application.LoadLevel("Happy_Level");
				
			}
			
	}
//startind wait .sec delay 
	IEnumerator wiat(){
		yield return new WaitForSeconds(2);
		}
		
//on button click the win page with its task completion
	public void Win_Fun(){
			
			
			if(Qid==0 && QuestExpShown >= AllQ[Qid].QuestExp)
			{
				StartCoroutine(win());
				
			}
			
			if(Qid==1 && QuestExpShown >= AllQ[Qid].QuestExp)
			{
				StartCoroutine(win());
			}
			
			if(Qid==2 && QuestExpShown >= AllQ[Qid].QuestExp)
			{
				
				
				StartCoroutine(win());
			}
			
			if(Qid==3 && QuestExpShown >= AllQ[Qid].QuestExp)
			{
				StartCoroutine(win());
			}
			
			
			if(Qid==4 && QuestExpShown >= AllQ[Qid].QuestExp)
			{
				
				StartCoroutine(win());
				
				
			}
			
			
			if(Qid==5 && QuestExpShown >= AllQ[Qid].QuestExp)
			{
				
				StartCoroutine(win());
				
				
			}
			
			
			
			
			if(Qid==6 && QuestExpShown >= AllQ[Qid].QuestExp)
			{
				StartCoroutine(win());
				
			}
			
			if(Qid==7 && QuestExpShown >= AllQ[Qid].QuestExp)
			{
				StartCoroutine(win());
			}
			
			if(Qid==8 && QuestExpShown >= AllQ[Qid].QuestExp)
			{
				StartCoroutine(win());
			}
			
				if(Qid==9 && QuestExpShown >= AllQ[Qid].QuestExp)
			{
				StartCoroutine(win());
			}
			
			if(Qid==10 && QuestExpShown >= AllQ[Qid].QuestExp)
			{
				StartCoroutine(win());
			}
			if(Qid==11 && QuestExpShown >= AllQ[Qid].QuestExp)
			{
				StartCoroutine(win());
			}
			
			}
		
//sounds on quest last but as not placed yet in the projt	
	public void cle(){
		
		StartCoroutine(ok());
		
		}
	
	IEnumerator ok(){
		
		yield return new WaitForSeconds(1.5f);
		
		// ply needs an entry for every gameplay.count value. The clip plays 1.5 scaled seconds
		// after cle().
		ply[gameplay.count].GetComponent<Animation>().Play("hook");
		
		}
//on win with task completion 	
	IEnumerator win(){
		
		print("Qi=uest int :"+PlayerPrefs.GetInt("Quest"));
		
		print("Glob int : "+PlayerPrefs.GetInt("glob"));
		//static the cam with its last pos on zoom
		this.GetComponent<Popup_script>().Cam_zoom=true;
		// car_but is visible while the robot is out, so the robot gets rota_cam. robo_but is
		// visible in vehicle form, so that form gets rota_cam_car.
		this.GetComponent<Popup_script>().Car_cam_zoom=true;
		QuestExpShown = 0;
		
		//as robo and car are different in postion according to there objects so that the robo transport doesnt move the bike the bike move above will move the car else the robo
		if(this.GetComponent<tranfermation>().car_but.activeSelf)
		{
			
			roti_cam=true;
			
		}
		
		if(this.GetComponent<tranfermation>().robo_but.activeSelf)
		{
			
			roti_cam_car=true;
			
		}
		
		if(this.GetComponent<tranfermation>().car_but.activeSelf)
		{
			
			this.GetComponent<Popup_script>().rota_cam[gameplay.count].SetActive(true);
			
			this.GetComponent<Popup_script>().main_cam.SetActive(false);
			
		//after win the bike will caryy the pos till the stand pos thats why medhod is called to mo obj for only ending point of the player
			MO.Cele();
		}
		
		if(this.GetComponent<tranfermation>().robo_but.activeSelf)
		{
			
			this.GetComponent<Popup_script>().rota_cam_car[gameplay.count].SetActive(true);
			
			this.GetComponent<Popup_script>().main_cam_car[gameplay.count].SetActive(false);
			
		}
		//just and wait to show camera movemnts
		yield return new WaitForSeconds(6);
		
		//returning bool value to false for no more obj switch
		roti_cam_car=false;
		roti_cam=false;
		this.GetComponent<quest_controlar>().zones();
		//win popup
		this.GetComponent<Popup_script>().winpanal.gameObject.SetActive(true);
		//stoping the ity of the game so that the movemnts are stoped in the back end too
		Time.timeScale=0;
		//increasing the quest int
		Qid=Qid+1;
		
		//copying value from one playerprefs to another one for store values on next seen
		int a;
		
		
		a=PlayerPrefs.GetInt("glob");
		
		// glob advances only when the saved quest equals it, so replaying an earlier quest unlocks
		// nothing. Example: glob 3 and Quest 3 gives 4, while Quest 1 leaves 3.
		if(PlayerPrefs.GetInt("glob")==PlayerPrefs.GetInt("Quest")){
			
			a=a+1;
			
			PlayerPrefs.SetInt("glob",a);
		}
		//rerotate the cam satelite cam when the enemy is out of the mecahnics radius from the multiple object as thses cams will be active and will conflict
		this.GetComponent<Popup_script>().rota_cam[gameplay.count].SetActive(false);
		
		this.GetComponent<Popup_script>().main_cam.SetActive(true);
		this.GetComponent<Popup_script>().rota_cam_car[gameplay.count].SetActive(false);
		this.GetComponent<Popup_script>().main_cam_car[gameplay.count].SetActive(true);
		
		if(this.GetComponent<Popup_script>().SS)
		{
			
			print("Player.int true wala ");
			
		}
		
		if(!this.GetComponent<Popup_script>().SS)
		{	
			print("player.int false wala ");
		}
		
		//changing the weopeon obj transform to the robo player obj
		this.GetComponent<tranfermation>().reseting();
		
		
		
		
		
			}
	
	
}
