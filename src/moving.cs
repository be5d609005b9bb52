using UnityEngine;

public class moving : MonoBehaviour {

	//stops the player at its ending point when a quest is won
	public void Cele () {
		GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
	}
}
