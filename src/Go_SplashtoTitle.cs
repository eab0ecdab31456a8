using UnityEngine;

public class Go_SplashtoTitle : MonoBehaviour
{
	private float time;
	/// <summary>
	/// 0 while the splash is shown, 1 once the fade-out animation has started.
	/// </summary>
	private float seq;
	private float life_time = 4f;

	// Use this for initialization
	void Start ()
	{
		time = 0f;
	}	

	// Update is called once per frame
	void Update ()
	{
		time += Time.deltaTime;


		// After 4 seconds, or on an earlier click, the fade-out animation starts and the timer
		// restarts with 5 seconds.
		if (time > life_time) {

			if (seq == 0) {
				Animator animor = this.gameObject.GetComponent<Animator> ();
				// The switch happens only in the "stand_sprash" state, so it is tried again each
				// frame until that state is reached.
				if(animor.GetCurrentAnimatorStateInfo(0).IsName("stand_sprash"))
				{
					animor.Play ("schemafadeout", 0, 0);
					time = 0f;
					life_time = 5f;
					seq = 1;
				}
			} else if (seq == 1) {
			
				// Five seconds after the fade-out began, the splash fade manager moves on.
				if(SplashFadeManager._fade_sequence == 1)
				{
					SplashFadeManager._fade_sequence = 2;
				}
			}

		} else {

			if (Input.GetMouseButtonDown (0)) {
				if(seq == 0){
					Animator animor = this.gameObject.GetComponent<Animator> ();
					if(animor.GetCurrentAnimatorStateInfo(0).IsName("stand_sprash"))
					{
						animor.Play ("schemafadeout", 0, 0);
						time = 0f;
						life_time = 5f;
						seq = 1;
					}
				}else if (seq == 1) {
					
					Animator animor = this.gameObject.GetComponent<Animator> ();
					// In phase 1 a click skips the wait only once the fade-out animation has
					// played through.
					if(animor.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1)
					{
						if(SplashFadeManager._fade_sequence == 1)
						{
							SplashFadeManager._fade_sequence = 2;
						}
					}
				}
			}
		}

	}
}
