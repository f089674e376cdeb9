/*
 * Holds a public startgame flag that Start sets to true.
 */
using UnityEngine;

public class Dummymainmenu : MonoBehaviour {

	public bool startgame;

	void Start () {
		startgame = true;
	}
}
