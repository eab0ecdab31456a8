using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement; // シーン遷移に必須

/// <summary>
/// Both lifecycle methods are empty, so this component does nothing at runtime.
/// </summary>
public class OP_Text : MonoBehaviour
{

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
