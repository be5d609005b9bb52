/*
 * Turns a character to a random heading, waits five seconds and moves it one walking step.
 * Touching a "Player" trigger, or a call to ali, costs one health through takeDamage. When health
 * lands on zero, it plays the death clip, asks the scene's respwaning object to spawn, and
 * destroys itself five seconds later.
 */
using UnityEngine;
using System.Collections;

	public class Run_away : MonoBehaviour {
		
		public respwaning reee;
		
		
		public GameObject player;
		
		public float detectrange;
		/// <summary>
		/// With the default of 1, a single hit kills. The death test is an exact == 0, so health
		/// that jumps past zero, as with 2 minus 3, never triggers it.
		/// </summary>
		public int startingHealth =1;
		public int currentHealth;
		
		public bool damaged;
	public bool isdead;
	public GameObject car;
	GameObject emeny;
	
	public AnimationClip death;
	public AnimationClip run;
	public AnimationClip walk;
	public AnimationClip idle;
	

void Start () {
	currentHealth = startingHealth;
	damaged = false;
	isdead = false;
	StartCoroutine(moving());
}

	void Update () {
		if(isdead){
			print ("isdead "+isdead);
		}
	}
	
	
	
	
	/// <summary>
	/// Started from Start; the move afterwards is a single-frame step.
	/// </summary>
	IEnumerator  moving()
	{
		float dir = Random.Range(0,360);
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, dir, transform.eulerAngles.z);
		
		yield return new WaitForSeconds(5f);
		
		GetComponent<Animation>().Play(walk.name);
		transform.Translate(Vector3.forward * 3 * Time.deltaTime);
	}
	
	public void ali(){
		GetComponent<Animation>().CrossFade(death.name);
			print ("ontrigger Ali");
			
			takeDamage(1);
	}
	
	public void carblast(){
		print("car ko freez aallll karrrrrrr");
		// Locks every position and rotation axis of the car's Rigidbody.
		car.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
		}
	
	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "Player"){
			GetComponent<Animation>().CrossFade(death.name);
			print ("ontrigger");
			
			takeDamage(1);
		}
		if(other.gameObject.tag == "gadi"){
			print (" hiting gad");
		}
	}
		public void takeDamage (int amut)
	{
		
		reee = FindObjectOfType(typeof(respwaning)) as respwaning;
		
		
		print ("damaged takken");
		damaged = true;
		
		currentHealth -= amut;
		if (currentHealth == 0) {
			
			GetComponent<Animation>().Play(death.name);
			
			// reee must be non-null or this throws. des removes the body once the death has played.
			reee.Spwan_fun();
			StartCoroutine(des());
			
		}
		
		
	}
		
		IEnumerator  des()
		{
			yield return new WaitForSeconds(5f);
			Destroy(this.gameObject);
		}
		
		
	}
