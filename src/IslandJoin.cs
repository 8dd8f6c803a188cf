/*
 * On Start, gives every listed renderer the same lightmap index, the lightmap scale (TileX, TileY)
 * and the offset (OffSetX, OffSetY).
 */
using UnityEngine;

public class IslandJoin : MonoBehaviour
{
    public Renderer[] OurRenderer;
    public int IndexNo;
    public float TileX;
    public float TileY;
    public float OffSetX;
    public float OffSetY;
	
	void Start () {
		
        for(int I = 0; I < OurRenderer.Length; I++)
        {
            OurRenderer[I].lightmapIndex = IndexNo;
            OurRenderer[I].lightmapScaleOffset = new Vector4(TileX, TileY, OffSetX, OffSetY);
        }
	}//Start
}//Main
