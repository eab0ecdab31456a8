using UnityEngine;
using UnityEngine.SceneManagement;

public class Go_ActivationCode : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Taps during a fade are ignored.
	/// </summary>
	public void Link()
	{
			if(SceneFadeManager._fade_sequence == SceneFadeManager.FADE_SEQUENCE.IN)//画面が白く消えた後であれば
			{
				Application.OpenURL ("http://www.activation.example/api4/activationcode.html");
			}


	}

}
