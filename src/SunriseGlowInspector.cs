/*
 * Each frame aims the object at its parent and strengthens GlowRenderer's tint as its elevation
 * above the horizon falls toward zero.
 */
using UnityEngine;

public class SunriseGlowInspector : MonoBehaviour {

    public Renderer GlowRenderer;

    public float degreeAboveHorizon = 30.0f;

    private void Update() {
        float degreeAboveGround = 90.0f - Vector3.Angle(transform.position, Vector3.up);
        transform.LookAt(transform.parent, Vector3.up);
        transform.Rotate(new Vector3(90.0f, 0.0f, 0.0f));

        // With the default of 30, an elevation of 15 gives 0.5 and an alpha of 0.125; at or below
        // 0, alpha peaks at 0.25.
        float glowIntensity = Mathf.InverseLerp(degreeAboveHorizon, 0.0f, degreeAboveGround);
        GlowRenderer.material.SetColor("_TintColor", new Color(0.5f, 0.5f, 0.5f, glowIntensity / 4.0f));
    }
}
