/*
 * Drives a fade-in, fade-out and scene-change cycle through the static _fade_sequence. State 0
 * waits for the fade-in clip to finish and moves to 1; 2 restarts the fade-out clip; 3 waits for
 * it to finish; 4 calls SceneChangeManager.SceneChange; 5 restarts the fade-in and returns to 0.
 * No case handles 1, so the cycle rests there until other code sets 2.
 */
using UnityEngine;

public class SplashFadeManager : MonoBehaviour 
{
	
	private GameObject _fadeManager = null;
	private Animator _fadeAnimator = null;
	public static int _fade_sequence = 0;
	
	// use initialization
	void Start () 
	{
		if (!_fadeManager)
		{
			_fadeManager = gameObject.transform.Find("FadeManager").gameObject;
			_fadeManager.SetActive(true);
			_fadeAnimator = _fadeManager.GetComponent<Animator>();
		}

	}

	// Update is called once per frame
	void Update () 
	{
		switch (_fade_sequence)
		{
		case 0:
			if (_fadeAnimator.GetCurrentAnimatorStateInfo(0).IsName("fadein_animation"))
			{
				// normalizedTime reaches 1 after one full play of the clip.
				if (_fadeAnimator.GetCurrentAnimatorStateInfo (0).normalizedTime >= 1.0f) 
				{
					_fade_sequence = 1;
				}
			}
			break;
			
		case 2:
			_fadeAnimator.Play ("fadeout_animation", 0, 0f);
			_fade_sequence = 3;
			break;
			
		case 3:
			if(_fadeAnimator.GetCurrentAnimatorStateInfo(0).IsName("fadeout_animation"))
			{
				if(_fadeAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1.0f)
				{
					_fade_sequence = 4;
				}
			}
			break;
			
		case 4:
			SceneChangeManager.SceneChange();
			_fade_sequence = 5;
			break;
			
		case 5:
			_fadeAnimator.Play ("fadein_animation", 0, 0f);
			_fade_sequence = 0;
			break;
		}
	}
} // end of class
