/*
 * Hides the first PartMaxNo tutorial scenery objects and the optional waterfall on Awake through
 * TutorialOn, and TutorialOff shows them again; PartMaxNo must not exceed the array's length.
 */
using UnityEngine;

public class IceAgeIslandMainLoop : MonoBehaviour
{
    public GameObject[] TutorialScenearyObj = new GameObject[8];
	public int PartMaxNo;
	public GameObject WaterfallObj;

    public void Awake()
    {
        TutorialOn ();
    }//Awake

    public void TutorialOn ()
    {
		for(int I = 0; I < PartMaxNo; I++)
		{
        	TutorialScenearyObj[I].SetActive(false);
        }
		if(WaterfallObj!= null)
		{
       		WaterfallObj.SetActive(false);
		}
    }//TutorialOn

    public void TutorialOff ()
    {
		for(int I = 0; I < PartMaxNo; I++)
		{
        	TutorialScenearyObj[I].SetActive(true);
        }
		if(WaterfallObj!= null)
		{
			WaterfallObj.SetActive(true);
		}
    }//TutorialOff
}//Main
