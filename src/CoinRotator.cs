using UnityEngine;

public class CoinRotator : MonoBehaviour {
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Degrees per second on each axis, scaled by frame time so the spin rate does not depend
        // on frame rate.
        Vector3 rotationAmount = new Vector3(15.0f, 30.0f, 45.0f);
        transform.Rotate(rotationAmount * Time.deltaTime);
	}
}
