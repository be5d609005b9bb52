/*
 * Turns on enemy zone objects for the current quest and shows the task popup when a quest
 * condition is reported. Start hides the first seven zone_enemy entries. zones then enables
 * entries chosen from two values: the saved "Quest" PlayerPrefs value and the current quest's
 * zone_emeny, read through the quest_fisrt component on the same GameObject. QuestGetter copies
 * quest_fisrt.Qid into QuestCounter. At 0 it starts endlevel, and at 1 to 10 it activates the
 * Popup_script task popup.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class quest_controlar : MonoBehaviour {
	
	// Use this for initialization
	
	int QuestCounter;
	public GameObject[] zone_enemy;
	
	void Start () {
		
		// zone_enemy must hold at least seven entries, or Start throws.
		for(int i=0; i<7; i++)
		{
			
			zone_enemy[i].SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	/// <summary>
	/// When QuestCond is false only the print happens; QuestCounter holds one value, so at most one
	/// branch below runs.
	/// </summary>
	public  void QuestGetter(bool QuestCond)
	{
		
		QuestCounter=this.GetComponent<quest_fisrt>().Qid;

		print ("QuestGetter");

		if(QuestCond && QuestCounter==0)
       {
			print ("first_Quest");
			
			print(" QuestGetter IF condition ");
		StartCoroutine(endlevel());
        print (this.GetComponent<quest_fisrt>().Qid);
		}
		
		  if(QuestCond && QuestCounter==1)
       {
		this.GetComponent<Popup_script>().task_popup.gameObject.SetActive(true);
		print ("guestgetter_questcounter "+QuestCounter);
        print(" QuestGetter if condition 1");
		}
		if(QuestCond && QuestCounter==2)
		{
			
			this.GetComponent<Popup_script>().task_popup.gameObject.SetActive(true);
			print ("guestgetter_questcounter "+QuestCounter);
			
		}
        if(QuestCond && QuestCounter==3)
       {
		
		this.GetComponent<Popup_script>().task_popup.gameObject.SetActive(true);
			print ("guestgetter_questcounter "+QuestCounter);
        }
		
		  if(QuestCond && QuestCounter==4)
       {
		
		this.GetComponent<Popup_script>().task_popup.gameObject.SetActive(true);
		
        }
		
		  if(QuestCond && QuestCounter==5)
       {
		
		this.GetComponent<Popup_script>().task_popup.gameObject.SetActive(true);
        }
		
		  if(QuestCond && QuestCounter==6)
       {
		this.GetComponent<Popup_script>().task_popup.gameObject.SetActive(true);
        }
		
		  if(QuestCond && QuestCounter==7)
       {
		
		
		this.GetComponent<Popup_script>().task_popup.gameObject.SetActive(true);
        }
		
		  if(QuestCond && QuestCounter==8)
       {
		this.GetComponent<Popup_script>().task_popup.gameObject.SetActive(true);
        }
		
		  if(QuestCond && QuestCounter==9)
       {
		
		this.GetComponent<Popup_script>().task_popup.gameObject.SetActive(true);		

        }
		
		  if(QuestCond && QuestCounter==10)
       {
		
		this.GetComponent<Popup_script>().task_popup.gameObject.SetActive(true);
        }
	}
	public void zones(){
	// The saved Quest value indexes AllQ, so it must lie inside that array. Each test uses OR, so
	// two branches can fire: Quest 3 with zone_emeny 7 enables zones 3 and 4 and hides zone 2.
	int x=this.GetComponent<quest_fisrt>().AllQ[PlayerPrefs.GetInt("Quest")].zone_emeny;
		if(PlayerPrefs.GetInt("Quest")==0 || x==0)
		{
			zone_enemy[0].SetActive(true);
			
		}
		if(PlayerPrefs.GetInt("Quest")==1 || x==1)
		{
			zone_enemy[1].SetActive(true);
			
			
		}
		if(PlayerPrefs.GetInt("Quest")==2 || x==2)
		{	
			zone_enemy[2].SetActive(true);
			
		}
		// Zone 2 is the only zone this method ever hides, so other zones enabled on earlier calls
		// stay on.
		if(PlayerPrefs.GetInt("Quest")==3 || x==3)
		{	
			zone_enemy[3].SetActive(true);
			zone_enemy[2].SetActive(false);
			
		}
		if(PlayerPrefs.GetInt("Quest")==4 || x==4)
		{	
			zone_enemy[4].SetActive(true);
			zone_enemy[2].SetActive(false);
			
		}
		if(PlayerPrefs.GetInt("Quest")==5 || x==5)
		{	
			zone_enemy[5].SetActive(true);
			
			
		}
		if(PlayerPrefs.GetInt("Quest")==6 || x==6)
		{	
			zone_enemy[6].SetActive(true);
			
		}
		if(PlayerPrefs.GetInt("Quest")==7 || x==7)
		{	
			
			zone_enemy[3].SetActive(true);
			zone_enemy[4].SetActive(true);
		}
		if(PlayerPrefs.GetInt("Quest")==8 || x==8)
		{	
			
			zone_enemy[4].SetActive(true);	
			zone_enemy[5].SetActive(true);
		}
		if(PlayerPrefs.GetInt("Quest")==9 || x==9)
		{	
			
			zone_enemy[5].SetActive(true);	
			zone_enemy[6].SetActive(true);
		}
		
		
	}
	
	IEnumerator endlevel(){
		// WaitForSeconds runs on scaled time, so while Time.timeScale is 0 the increment waits; it
		// changes only this class's QuestCounter, not quest_fisrt.Qid.
		yield return new WaitForSeconds(2);
		QuestCounter=QuestCounter+1;
		
		print("working till now "+ QuestCounter);
		
	
	}
	
}
