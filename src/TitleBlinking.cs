/*
 * Fades this object's Text in and out forever by moving its alpha between 0 and 1 and switching
 * direction at each end.
 */
using UnityEngine;
using UnityEngine.UI;

public class TitleBlinking : MonoBehaviour {

	float Fade;
	int FadeState;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		switch (FadeState)
		{
		    case 0:
			GetComponent<Text>().color = new Color(255, 255, 255, Fade);
			// Alpha changes by half the frame time, so each fade takes about two seconds; the
			// color is set before the step, so it shows last frame's value.
			Fade += Time.deltaTime/ 2;
			if (Fade >= 1.0f)
			{
				Fade = 1;
				FadeState = 1;
			}
			break;
		    case 1:
			GetComponent<Text>().color = new Color(255, 255, 255, Fade);
			Fade -= Time.deltaTime / 2;
			if (Fade <= 0.0f)
			{
				Fade = 0;
				FadeState = 0;
			}
			break;
		}
	}
}
