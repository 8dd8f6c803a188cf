/*
 * A collider tagged JeepCanyon entering this trigger broadcasts CanyonOn with 109 to AnimalsObj
 * and its children.
 */
using UnityEngine;

public class CanyonRun : MonoBehaviour {

	public GameObject AnimalsObj;
	
	public void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == "JeepCanyon") {
			AnimalsObj.BroadcastMessage ( "CanyonOn", 109,SendMessageOptions.DontRequireReceiver); 
		}
	}
}
