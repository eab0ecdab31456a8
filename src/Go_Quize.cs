using UnityEngine;

public class Go_Quize : MonoBehaviour {

	public AudioSource audioSource;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SceneLoad()
	{

	}

	public void PlaySE_touch()
	{
		if(SceneFadeManager._fade_sequence == SceneFadeManager.FADE_SEQUENCE.IN)
		{
			audioSource.Play ();
		}
	}

	/// <summary>
	/// Both handlers select screen 7. Each gives its own button an entry point.
	/// </summary>
	public void SceneChange()
	{
		if(SceneFadeManager._fade_sequence == SceneFadeManager.FADE_SEQUENCE.IN)//画面が白く消えた後であれば
		{
			SceneChangeManager.MainMenu_Selected = 7;
			SceneFadeManager._fade_sequence = SceneFadeManager.FADE_SEQUENCE.OUT;
		}
	}

	public void SceneChangeTapStar()
	{
		if(SceneFadeManager._fade_sequence == SceneFadeManager.FADE_SEQUENCE.IN)//画面が白く消えた後であれば
		{
			SceneChangeManager.MainMenu_Selected = 7;
			SceneFadeManager._fade_sequence = SceneFadeManager.FADE_SEQUENCE.OUT;
		}
	}
}
