using UnityEngine;

public class ladderblocker : MonoBehaviour {

		
		void Start () {
	
		}
		
		// Update is called once per frame
		void Update () {
		
		}
		/// <summary>
		/// Takes no collider, so the log cannot say what touched it.
		/// </summary>
		void OnTriggerEnter(){
		Debug.Log ("collision hit");
		}
}
