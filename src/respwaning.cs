/*
 * Spawns a copy of repseanobj at the spawn points in civispwn, one per call, cycling through
 * indexes 0 to 4. Spwan_fun starts Sp, which waits five seconds and calls Sp_pos. spwnpos, set to
 * 0 in Start, chooses the point and advances after each spawn.
 */
using UnityEngine;
using System.Collections;

public class respwaning : MonoBehaviour {
public GameObject repseanobj;
public GameObject[] civispwn;
public int spwnpos;

	// Use this for initialization
	void Start () {
		
		spwnpos=0;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	public void Spwan_fun(){
		
		StartCoroutine(Sp());
		
		}
		
	IEnumerator Sp(){
		
		yield return new WaitForSeconds(5);
		Sp_pos();
		
		
		}
		
		
	public void Sp_pos(){
		
		// A spwnpos outside 0 to 4 matches no case, so nothing spawns and the counter does not
		// change.
		switch(spwnpos)
		{
			case 0:
			if(spwnpos==0)
			{
				
				Vector3 pos1 = new Vector3(civispwn[0].transform.position.x,civispwn[0].transform.position.y,civispwn[0].transform.position.z);
				
				// The copy takes only the point's position; its rotation is always identity.
				Instantiate(repseanobj,pos1,Quaternion.identity);
				
				spwnpos++;
				
				}
			
			break;
			
			case 1:
			if(spwnpos==1)
			{
				
				Vector3 pos2 = new Vector3(civispwn[1].transform.position.x,civispwn[1].transform.position.y,civispwn[1].transform.position.z);
				
				Instantiate(repseanobj,pos2,Quaternion.identity);
				
				spwnpos++;
				
				}
			break;
			
			
			case 2:
			if(spwnpos==2)
			{
				
				
				Vector3 pos3 = new Vector3(civispwn[2].transform.position.x,civispwn[2].transform.position.y,civispwn[2].transform.position.z);
				
				Instantiate(repseanobj,pos3,Quaternion.identity);
				
				spwnpos++;
				
				}
			break;
			
			
			case 3:
			if(spwnpos==3)
			{
				
				Vector3 pos4 = new Vector3(civispwn[3].transform.position.x,civispwn[3].transform.position.y,civispwn[3].transform.position.z);
				
				Instantiate(repseanobj,pos4,Quaternion.identity);
				
				spwnpos++;
				
				}
			break;
			
			
			
			case 4:
			if(spwnpos==4)
			{
				
				Vector3 pos5 = new Vector3(civispwn[4].transform.position.x,civispwn[4].transform.position.y,civispwn[4].transform.position.z);
				
				Instantiate(repseanobj,pos5,Quaternion.identity);
				
				// After index 4 the cycle wraps, so the sixth call spawns at point 0 again.
				spwnpos=0;
				
				}
			break;
			
			}
		
		
		}
}
