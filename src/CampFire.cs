using UnityEngine;

//-------------------------------------------
//	 Campfire Script
//-------------------------------------------


//-------------------------------------------
//	Noise 
//	Perlin Noise helper.
//-------------------------------------------
class Noise {

	/// <summary>
	/// Seed is a point in the noise plane; each Update moves it along the diagonal, so successive
	/// values change smoothly.
	/// </summary>
	private Vector2 seed;
	private float speed;
	
	//-------------------------------------------
	//	Initialize seed and speed of noise.
	//-------------------------------------------
	public Noise(float speed) {
		// A random start point gives each Noise instance its own sequence.
		seed = new Vector2(Random.value, Random.value);
		this.speed = speed;
	}
	
	//-------------------------------------------
	//	Update noise seed, and return a noise value.
	//-------------------------------------------
	public float Update() {
		// Scaled by deltaTime so the drift is per second: speed 2 at 0.5 s per frame moves the
		// seed by (1, 1).
		seed += Vector2.one * speed * Time.deltaTime;
		//	Perlin Noise returns a value between 0 and 1.  We remap it so it's between -1 and 1.
		return Mathf.PerlinNoise(seed.x, seed.y) * 2 - 1;
	}
}

//-------------------------------------------
//	CampFire
//	Main script for campfire effects.
//-------------------------------------------
public class CampFire : MonoBehaviour 
{
	public float flickerSpeed = 2f;
	public float flickerAmount = 0.3f;

	private Noise noise;
	private Light fireLight;
	private float baseIntensity;

	//-------------------------------------------
	//	Campfire Effect Class: Start function
	//-------------------------------------------
	private void Start(){
		noise = new Noise(flickerSpeed);
		fireLight = GetComponent<Light>();
		baseIntensity = fireLight.intensity;
	}
	
	//-------------------------------------------
	//	Campfire Effect Class: Update function
	//-------------------------------------------
	private void Update(){	
		// The light flickers around its starting intensity, by at most flickerAmount.
		fireLight.intensity = baseIntensity + noise.Update() * flickerAmount;
	}
}
