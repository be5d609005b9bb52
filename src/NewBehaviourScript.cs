using UnityEngine;

/// <summary>
/// Spins the object around its own vertical axis at 50 degrees per second, which keeps the rate the
/// same at any frame rate.
/// </summary>
public class NewBehaviourScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		transform.RotateAround (transform.position, Vector3.up, 50 * Time.deltaTime);
	}
	
	// Update is called once per frame
	void Update () {
		transform.RotateAround (transform.position, Vector3.up, 50 * Time.deltaTime);
	}
}
