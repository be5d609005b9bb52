using UnityEngine;

public class gameplay : MonoBehaviour {

	//index of the chosen character, read by every per character array; 0 until a character is chosen
	public static int count;
}
