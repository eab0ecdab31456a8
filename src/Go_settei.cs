using UnityEngine;

public class Go_settei : MonoBehaviour {

	public AudioSource audioSource;

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Sound plays only when a tap would be accepted.
	/// </summary>
	public void PlaySE_touch()
	{
		if(SceneFadeManager._fade_sequence == SceneFadeManager.FADE_SEQUENCE.IN)
		{
			audioSource.Play ();
		}
	}

	public void SceneLoad()
	{

	}

	public void SceneChange()
	{
		if(SceneFadeManager._fade_sequence == SceneFadeManager.FADE_SEQUENCE.IN)//画面が白く消えた後であれば
		{
			// Selects screen 4 before the fade starts.
			SceneChangeManager.MainMenu_Selected = 4;
			SceneFadeManager._fade_sequence = SceneFadeManager.FADE_SEQUENCE.OUT;
		}
	}
}
