using UnityEngine;

public class Go_OP : MonoBehaviour {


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

	/// <summary>
	/// Leaves MainMenu_Selected as it is and only starts the fade out.
	/// </summary>
	public void SceneChange()
	{
		if(SceneFadeManager._fade_sequence == SceneFadeManager.FADE_SEQUENCE.IN)//画面が白く消えた後であれば
		{
			SceneFadeManager._fade_sequence = SceneFadeManager.FADE_SEQUENCE.OUT;
		}
	}
}
