using UnityEngine;

public class Go_title : MonoBehaviour {
	private float time;
	/// <summary>
	/// Leaves after 5 seconds, or sooner on a click. Both paths act only from fade state 1.
	/// </summary>
	private float life_time = 5;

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
			if(SceneFadeManager._fade_sequence == SceneFadeManager.FADE_SEQUENCE.IN)
			{
				SceneFadeManager._fade_sequence = SceneFadeManager.FADE_SEQUENCE.OUT;
			}

		}
		else
		{

			if (Input.GetMouseButtonDown (0)) {

				if(SceneFadeManager._fade_sequence == SceneFadeManager.FADE_SEQUENCE.IN)
				{
					SceneFadeManager._fade_sequence = SceneFadeManager.FADE_SEQUENCE.OUT;
				}

			}
		}
	
	}
}
