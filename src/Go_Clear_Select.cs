using UnityEngine;

public class Go_Clear_Select : MonoBehaviour {

	public AudioSource audioSource;

	/// <summary>
	/// Seconds to wait after the clear popup finishes before returning automatically.
	/// </summary>
	private float fade_wait = 10;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Looked up every frame. Needs an object named "Popup" with an Animator.
		GameObject obj = GameObject.Find ("Popup");
		Animator animor = obj.GetComponent<Animator>();


		if(SceneFadeManager._fade_sequence == SceneFadeManager.FADE_SEQUENCE.IN)//画面が白く消えた後であれば
		{
			if(animor.GetCurrentAnimatorStateInfo(0).IsName("cleartext_popup_animation"))
			{
				// normalizedTime of 1 or more means the popup animation has played through once.
				if(animor.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1)
				{
					fade_wait -= Time.deltaTime;

					if(fade_wait <= 0)
					{
						// Same three assignments as SceneChange. Keep both in step.
						SceneChangeManager.MainMenu_Selected = 1;
						Quiz_system.Q_Collect = 0;
						SceneFadeManager._fade_sequence = SceneFadeManager.FADE_SEQUENCE.OUT;
					}
				}
			}
		}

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
	/// A tap skips the remaining wait, but only after the popup animation has finished.
	/// </summary>
	public void SceneChange()
	{
		if(SceneFadeManager._fade_sequence == SceneFadeManager.FADE_SEQUENCE.IN)//画面が白く消えた後であれば
		{
			GameObject obj = GameObject.Find ("Popup");
			Animator animor = obj.GetComponent<Animator>();

			if(animor.GetCurrentAnimatorStateInfo(0).IsName("cleartext_popup_animation"))
			{
				if(animor.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1)
				{
					SceneChangeManager.MainMenu_Selected = 1;
					Quiz_system.Q_Collect = 0;
					SceneFadeManager._fade_sequence = SceneFadeManager.FADE_SEQUENCE.OUT;
				}
			}
		}
	}
}
