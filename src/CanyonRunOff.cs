/*
 * A collider tagged JeepCanyon entering this trigger broadcasts CanyonOff with 400 to AnimalsObj
 * and its children.
 */
using UnityEngine;

public class CanyonRunOff : MonoBehaviour {
	
	public GameObject AnimalsObj;
	
	public void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == "JeepCanyon") {
			AnimalsObj.BroadcastMessage ( "CanyonOff", 400,SendMessageOptions.DontRequireReceiver); 
		}
	}
}
