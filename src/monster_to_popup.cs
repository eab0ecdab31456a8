using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement; // シーン遷移に必須

/// <summary>
/// Sets its own Image to opaque white once at start; the Image must be on the same GameObject or
/// Start throws.
/// </summary>
public class monster_to_popup : MonoBehaviour
{

	// Use this for initialization
	void Start () {
		// Color channels are clamped to 0..1, so 255 acts the same as 1 and this is plain opaque
		// white.
		GetComponent<Image>().color = new Color(255,255,255,1);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
