using UnityEngine;
using System.Collections;

public class platformmovement : MonoBehaviour {

		public bool Leftdone ;
		public bool Rightdone ;
		void Start () {
			Leftdone = false ;
			Rightdone = false ;
			StartCoroutine(Moveleft());
		
		}
		
		// Update is called once per frame
		void Update () {
		
		}
		void FixedUpdate(){
			  // Clearing the flag first means only one MoveRight is started per finished left
			  // move, and one Moveleft per finished right move.
			  if(Leftdone){
				Leftdone = false ;
				StartCoroutine(MoveRight());
	
			}
			  if(Rightdone){
				Rightdone = false ;
				StartCoroutine(Moveleft());
			}
		}
		
		 public IEnumerator Moveleft() {
			
			// MoveTowards lands exactly on the target, so the exact comparison ends the loop; -13
			// to 22 at 8 units a second takes about 4.4 seconds.
			while(transform.position.z != 22) {
				Debug.Log("Moveleftcalled");
				var position = transform.position;
				position.z = Mathf.MoveTowards(transform.position.z, 22 , 8*Time.deltaTime);
				transform.position = position;
				yield return null;
			}
			
			Leftdone = true ;
		}
		
		 public IEnumerator MoveRight() {
			while(transform.position.z != -13) {
				var position = transform.position;
				position.z = Mathf.MoveTowards(transform.position.z, -13 , 8*Time.deltaTime);
				transform.position = position;
				yield return null;
			}
		
			Rightdone = true ;
		}
}
