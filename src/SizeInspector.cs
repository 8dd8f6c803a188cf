/*
 * Scales the object by the angle between its position and world up: minSize below 45 degrees,
 * maxSize above 90, linear in between.
 */
using UnityEngine;

public class SizeInspector : MonoBehaviour {

    public float minSize = 10;
    public float maxSize = 20;

    void Update() {
        Vector3 cameraVector = transform.position;
        float angle = Vector3.Angle(cameraVector, Vector3.up);

        float size;
        if(angle > 90) {
            size = maxSize;
        } else if(angle < 45) {
            size = minSize;
        } else {
            // With the defaults, 67.5 degrees gives 10 + 0.5 × 10 = 15.
            size = minSize + ((angle - 45f) / 45f)*(maxSize - minSize);
        }

        transform.localScale = new Vector3(size, size, size);
    }
}
