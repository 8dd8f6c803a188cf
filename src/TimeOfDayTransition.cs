using UnityEngine;

//Class which stores information about a time of day transition.
[System.Serializable]
public class TimeOfDayTransition {
	/// <summary>
	/// Serializable so these are edited in the Inspector. EnvironmentState below holds the same
	/// visual fields without name, enabled or timing; keep both in step.
	/// </summary>
	public string name;
	public bool enabled;

	public float startHour;
	public float durationInHours;

	//Lens Flare
	public float flareStrength;
	public float LensFlareValue;
	//Ambient Light
	public Color ambientLight;
	//Skybox
	public float skyboxBlendValue;
	public Color skyboxTintColor;
	//Fog
	public Color fogColor;
	public float fogDensity;
	public float fogStart;
}

//Class which stores information about current environment.
[System.Serializable]
public class EnvironmentState {
	//Lens Flare
	public float flareStrength;
	public float LensFlareValue;
	//Skybox
	public float skyboxBlendValue;
	public Color skyboxTintColor;
	//Fog
	public Color fogColor;
	public float fogDensity;
	public float fogStart;
	//Ambient Light
	public Color ambientLight;
}
