/*
 * At Awake, merges the meshes under OurObj for static batching to cut draw calls.
 */
using UnityEngine;
 
public class CombineStatic : MonoBehaviour {
	
	public GameObject OurObj;	
    public void Awake() {
        StaticBatchingUtility.Combine(OurObj);
    }
}
