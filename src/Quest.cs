using UnityEngine;

public class Quest : MonoBehaviour
{
    // One name for each of the 46 quests, in the chosen language.
    public string[] Quest_Build_Name_Str = new string[46];
}
