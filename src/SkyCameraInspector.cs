using UnityEngine;

//Render sky using second camera by turning off RenderSetting specific property
[RequireComponent(typeof(Camera))]
public class SkyCameraInspector : MonoBehaviour {

	private bool _isFogEnabled;
	private Color _ambientLight;

	/// <summary>
	/// Fog and ambient light are global; they are saved here and restored after this camera
	/// renders, so other cameras keep the scene values.
	/// </summary>
	public void OnPreRender() {
		_isFogEnabled = RenderSettings.fog;
		_ambientLight = RenderSettings.ambientLight;

		RenderSettings.fog = false;
		RenderSettings.ambientLight = new Color(1f,1f,1f);
	}

	public void OnPostRender() {
		RenderSettings.fog = _isFogEnabled;
		RenderSettings.ambientLight = _ambientLight;
	}
}
