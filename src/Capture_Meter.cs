using UnityEngine;

/// <summary>
/// Holds no state; Start and Update are both empty.
/// </summary>
public class Capture_Meter : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
    }
}
