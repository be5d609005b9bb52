using UnityEngine;
using System.Collections;

/// <summary>
/// Arrays are indexed by gameplay.count, so each needs an entry for that value. palyer_Cam, robo_H,
/// cp_obj and bullet are shared by all.
/// </summary>
public class tranfermation : MonoBehaviour {

	//scrips for the robo and the bike
	public GameObject[] player;
	public GameObject[] Player_bike;
	//robo cam that is inaccessible during driving and picks the bike pos
	public GameObject palyer_Cam;
	//bike cam
	public GameObject[] car_cam;
	public GameObject robo_but;
	public GameObject car_but;
	//joystk is the ui canvas of the robo cam
	public GameObject[] joystk;
	//biek UI joystik
	public GameObject[] bike_control;
	//crosspointer for the attack bike or robo
	public GameObject cp_obj;
	//particles as spark for when the player transform from one to another
	public GameObject[] SP_ef_robo;
	public GameObject[] SP_car;
	//Health
	public GameObject robo_H;
	//bike Health
	public GameObject[]  bike_H;
	//bullet for using the bullet only on car mode
	public GameObject bullet;
	
	// Use this for initialization
	void Start () {
		
		//no particle effects
		SP_ef_robo[gameplay.count].SetActive(false);
		SP_car[gameplay.count].SetActive(false);
		
		//robo is as default so cam rotator edit
		player[gameplay.count].gameObject.SetActive(true);
		Player_bike[gameplay.count].gameObject.SetActive(false);
		palyer_Cam.gameObject.SetActive(true);
		car_cam[gameplay.count].gameObject.SetActive(false);
		robo_H.SetActive(true);
		car_but.SetActive(true);
		robo_but.SetActive(false);
		bike_control[gameplay.count].SetActive(false);
		//cam zoom val set in dfault
		this.GetComponent<Popup_script>().rota_cam[gameplay.count].GetComponent<Camera>().fieldOfView=60;
		this.GetComponent<Popup_script>().rota_cam_car[gameplay.count].GetComponent<Camera>().fieldOfView=60;
		bullet.SetActive(false);
		//bike health off in default
		bike_H[gameplay.count].SetActive(false);
	}
	
	//in win pnal
	//resetng the bike to be as default
	public void reseting()
	{
		
		robo_H.SetActive(true);
		SP_ef_robo[gameplay.count].SetActive(false);
		SP_car[gameplay.count].SetActive(false);
		player[gameplay.count].gameObject.SetActive(true);
		Player_bike[gameplay.count].gameObject.SetActive(false);
		palyer_Cam.gameObject.SetActive(true);
		car_cam[gameplay.count].gameObject.SetActive(false);
		joystk[gameplay.count].SetActive(true);
		cp_obj.SetActive(true);
		car_but.SetActive(true);
		robo_but.SetActive(false);
		bike_control[gameplay.count].SetActive(false);
		this.GetComponent<Popup_script>().rota_cam[gameplay.count].GetComponent<Camera>().fieldOfView=60;
		this.GetComponent<Popup_script>().rota_cam_car[gameplay.count].GetComponent<Camera>().fieldOfView=60;
		bullet.SetActive(false);
		bike_H[gameplay.count].SetActive(false);
		
		
		}	
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	
	//to sch the cam according to the player
	public void sch(){
		
		// If both forms were active, the vehicle block runs last and its buttons win.
		if(player[gameplay.count].activeSelf)
		{
			
			car_but.SetActive(true);
			robo_but.SetActive(false);
			
			
		}
		
		if(Player_bike[gameplay.count].activeSelf)
		{
			
			robo_but.SetActive(true);
			car_but.SetActive(false);
			
		}
	}
				
	
	
	//sparking effects caar cam and bike
	IEnumerator sprk_time_car(){
		// The spark lasts 2 scaled seconds.
		SP_car[gameplay.count].SetActive(true);
		yield return new WaitForSeconds(2);
		SP_car[gameplay.count].SetActive(false);
	}
	
	
	
	IEnumerator Sprk_time_robo(){
		SP_ef_robo[gameplay.count].SetActive(true);
		yield return new WaitForSeconds(2);
		SP_ef_robo[gameplay.count].SetActive(false);
	}
	
	
	//car transfer
	
	public void car_on() {
		
		
		bullet.SetActive(true);
		
		StartCoroutine(sprk_time_car());
		
		bike_H[gameplay.count].SetActive(true);
		robo_H.SetActive(false);
		
		
		robo_but.SetActive(true);
		car_but.SetActive(false);
		// The swap happens only while the robot is active. The buttons, health and bullet above
		// change either way.
		if(player[gameplay.count].activeSelf)
		{
			player[gameplay.count].SetActive(false);
			palyer_Cam.SetActive(false);
			joystk[gameplay.count].SetActive(false);
			cp_obj.SetActive(false);
			
			bike_control[gameplay.count].SetActive(true);
			
			// The vehicle takes the robot's position and rotation before it is activated, so it
			// appears where the robot stood.
			Player_bike[gameplay.count].transform.position=player[gameplay.count].transform.position;
			
			Player_bike[gameplay.count].transform.eulerAngles=new Vector3(player[gameplay.count].transform.eulerAngles.x,player[gameplay.count].transform.eulerAngles.y,player[gameplay.count].transform.eulerAngles.z);
			
			Player_bike[gameplay.count].SetActive(true);
			car_cam[gameplay.count].SetActive(true);
			
			//for changeg the merthod
			
			if(Player_bike[gameplay.count].gameObject.name=="Helicopter")
			{
				
				// This depends on the exact object name. The helicopter is lifted 4 units, so a
				// robot at y=2 gives y=6.
				Player_bike[gameplay.count].transform.position=new Vector3(Player_bike[gameplay.count].transform.position.x,Player_bike[gameplay.count].transform.position.y+4,Player_bike[gameplay.count].transform.position.z);
				
				
			}
			
			
			
			
			
		}
		
		
		// This also runs right after the swap above and reasserts vehicle-only cameras.
		if(Player_bike[gameplay.count].activeSelf)
		{
			
				Player_bike[gameplay.count].SetActive(true);
			car_cam[gameplay.count].SetActive(true);
			player[gameplay.count].SetActive(false);
			palyer_Cam.SetActive(false);
			
			}
		
		}
	
	
	
	public void ply_on() {
		
		StartCoroutine(Sprk_time_robo());
		
		bike_H[gameplay.count].SetActive(false);
		
		robo_H.SetActive(true);
		
		
		car_but.SetActive(true);
		robo_but.SetActive(false);
		
		
		bullet.SetActive(false);
		// An active vehicle camera is taken as the sign of vehicle mode. The robot then takes the
		// vehicle's pose.
		if(car_cam[gameplay.count].activeSelf)
		{
			player[gameplay.count].SetActive(true);
			palyer_Cam.SetActive(true);
			joystk[gameplay.count].SetActive(true);
			cp_obj.SetActive(true);
			bike_control[gameplay.count].SetActive(false);
			
			player[gameplay.count].transform.position=Player_bike[gameplay.count].transform.position;
			
			player[gameplay.count].transform.eulerAngles=new Vector3(Player_bike[gameplay.count].transform.eulerAngles.x,Player_bike[gameplay.count].transform.eulerAngles.y,Player_bike[gameplay.count].transform.eulerAngles.z);
			
			Player_bike[gameplay.count].SetActive(false);
			car_cam[gameplay.count].SetActive(false);
			
			
			
			}
		
		if(player[gameplay.count].activeSelf)
		{
			player[gameplay.count].SetActive(true);
			palyer_Cam.SetActive(true);
			
			Player_bike[gameplay.count].SetActive(false);
			car_cam[gameplay.count].SetActive(false);
			
			}
		
		
	}	
			
	
	
}
