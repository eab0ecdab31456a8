using UnityEngine;

public class Go_result : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Selects screen 6. There is no touch sound handler here.
	/// </summary>
	public void SceneChange()
	{
		if(SceneFadeManager._fade_sequence == SceneFadeManager.FADE_SEQUENCE.IN)//画面が白く消えた後であれば
		{
			SceneChangeManager.MainMenu_Selected = 6;
			SceneFadeManager._fade_sequence = SceneFadeManager.FADE_SEQUENCE.OUT;
		}
	}

}
