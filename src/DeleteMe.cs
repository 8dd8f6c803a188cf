/*
 * OnEnable hides DestoryObjects when the saved AndroidQuality is 0 or the key is absent, and shows
 * it otherwise; TreeUpdate always shows it.
 */
using UnityEngine;

public class DeleteMe : MonoBehaviour 
{	
	public int AndroidQuality;
	public GameObject DestoryObjects;
	int CheckCount;

	void OnEnable() 
	{
		AndroidQuality = PlayerPrefs.GetInt("AndroidQuality");
		
		if(AndroidQuality == 0) 
		{
			DestoryObjects.SetActive(false);
		}
		else
		{
			DestoryObjects.SetActive(true);
		}
	}
	
	void TreeUpdate()
	{
		DestoryObjects.SetActive(true);									
	}	
}
