// Stand-ins for two asset-store kits that can't be had here: the character status of an RPG kit
// (StatusC) and the touch-control kit's input (CFInput), with only the members the scripts use.
using UnityEngine;

public class StatusC : MonoBehaviour {
	public int health;
	public int maxHealth;
	public int mana;
	public int maxMana;
}

public static class CFInput {
	public static bool GetButtonDown(string name) { return Input.GetButtonDown(name); }
}
