using UnityEngine;

public class Go_main : MonoBehaviour {
	private float time;
	/// <summary>
	/// After 25 seconds on this screen, the fade out starts by itself.
	/// </summary>
	private float life_time = 25;
	public AudioSource audioSource;


	// Use this for initialization
	void Start () {

		time = 0f;
	}
	
	// Update is called once per frame
	void Update ()
	{
		time += Time.deltaTime;

		if(time > life_time)
		{
			// Starting only from state 1 keeps a fade already under way from being restarted.
			if(SceneFadeManager._fade_sequence == SceneFadeManager.FADE_SEQUENCE.IN)
			{
				SceneFadeManager._fade_sequence = SceneFadeManager.FADE_SEQUENCE.OUT;
			}

		}
	
	}

	public void PlaySE_touch()
	{
		if(SceneFadeManager._fade_sequence == SceneFadeManager.FADE_SEQUENCE.IN)
		{
			audioSource.Play ();
		}
	}

	public void SceneChange()
	{
		if(SceneFadeManager._fade_sequence == SceneFadeManager.FADE_SEQUENCE.IN)//画面が白く消えた後であれば
		{
			SceneFadeManager._fade_sequence = SceneFadeManager.FADE_SEQUENCE.OUT;
		}
	}
}
